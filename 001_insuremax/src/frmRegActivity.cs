/*
 * Shows a registration web page for this device in a WebView with JavaScript on. OnCreate first
 * passes the key to bl.authRequest. A background thread then asks bl.getRegURL for the page
 * address, built from logic.upc and logic.machine_id, and hands the result to the UI thread to
 * load. The up arrow closes the screen.
 */
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using PrileTo;

namespace insuremax
{
    /// <summary>
    /// The licence server's online registration form for this device.
    /// </summary>
    [Activity(Label = "Register Online", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class frmRegActivity : AppCompatActivity
    {
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.frmBrowser);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            bl.authRequest("YOUR_AUTH_KEY");

            WebView browser = FindViewById<WebView>(Resource.Id.webViewReg);
            browser.Settings.JavaScriptEnabled = true;
            // getRegURL asks the configuration server first, so it runs off the UI thread.
            new Thread(() => {
                string url = bl.getRegURL(logic.upc, logic.machine_id);
                // LoadUrl is posted back to the UI thread because a WebView must only be used from
                // the thread that created it.
                RunOnUiThread(() => { browser.LoadUrl(url); });
            }).Start();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
