/*
 * Reads the licence key and PIN from two fields. Request PIN sends the key to bl.getPINBySMS and
 * toasts the reply; Register sends both values to bl.registerByPIN. Each call runs on its own new
 * thread, so the network wait does not block the screen.
 */
using System;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using PrileTo;

namespace insuremax
{
    /// <summary>
    /// Registration with a licence key and its PIN; the PIN can be asked for by SMS.
    /// </summary>
    [Activity(Label = "Register by PIN", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_register_pin : AppCompatActivity
    {
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();
        private EditText txtLicenseKey;
        private EditText txtPinNumber;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_register_pin);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            bl.authRequest("YOUR_AUTH_KEY");

            txtLicenseKey = FindViewById<EditText>(Resource.Id.txtLicenseKey);
            txtPinNumber = FindViewById<EditText>(Resource.Id.txtPinNumber);
            FindViewById<Button>(Resource.Id.btnRequestPin).Click += btnRequestPin_Click;
            FindViewById<Button>(Resource.Id.btnRegister).Click += btnRegister_Click;
        }

        private void btnRequestPin_Click(object sender, EventArgs e)
        {
            // Only the key is needed to ask for the PIN, so the PIN field may still be empty here.
            string key = txtLicenseKey.Text.Trim();
            new Thread(() => {
                string resp = bl.getPINBySMS(key);
                RunOnUiThread(() => { logic.msg(this, resp); });
            }).Start();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Both values are trimmed on the UI thread before the worker starts.
            string key = txtLicenseKey.Text.Trim();
            string pin = txtPinNumber.Text.Trim();
            new Thread(() => {
                string resp = bl.registerByPIN(key, pin);
                // Success is the exact text "true" after trimming; any other reply, including one
                // in different case such as "True", is shown to the user as a message.
                if (resp.Trim() == "true")
                {
                    // registerActivity.showRegistered receives this activity and is called
                    // directly from the worker thread.
                    registerActivity.showRegistered(this);
                }
                else
                {
                    RunOnUiThread(() => { logic.msg(this, resp); });
                }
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
