/*
 * Authorises the bl object first, then builds the payment URL from logic.upc, logic.machine_id and
 * the mode, which defaults to "new" when the intent carries no mode extra. The page is loaded in a
 * WebView with JavaScript enabled.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using PrileTo;

namespace insuremax
{
    /// <summary>
    /// The licence server's payment page for this device, to buy ("new") or renew ("renew") the
    /// licence given in the "mode" extra.
    /// </summary>
    [Activity(Label = "Buy / Renew", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_buy : AppCompatActivity
    {
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.frmBrowser);
            // The toolbar from frmBrowser becomes the action bar, so the up arrow enabled next can
            // be shown.
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            bl.authRequest("YOUR_AUTH_KEY");

            WebView browser = FindViewById<WebView>(Resource.Id.webViewReg);
            browser.Settings.JavaScriptEnabled = true;
            browser.LoadUrl(bl.getPaymentURL(logic.upc, logic.machine_id, Intent.GetStringExtra("mode") ?? "new"));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's up arrow closes this screen and returns to whichever screen opened it;
            // the base call still runs for every item.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
