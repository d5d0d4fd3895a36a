/*
 * Trims the typed mobile number, sends it with bl.requestOTPNew on a new thread, and puts the
 * server's reply into txtResult, whatever that reply says.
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
    /// Asks the licence server for a registration OTP on the given mobile number and shows its answer.
    /// </summary>
    [Activity(Label = "Register by OTP", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_register_otp : AppCompatActivity
    {
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();
        private EditText txtMobileOTP;
        private TextView txtResult;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_register_otp);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The bl object is authorised here, before the button can send any request.
            bl.authRequest("YOUR_AUTH_KEY");

            txtMobileOTP = FindViewById<EditText>(Resource.Id.txtMobileOTP);
            txtResult = FindViewById<TextView>(Resource.Id.txtResult);
            FindViewById<Button>(Resource.Id.btnRequestOTP).Click += btnRequestOTP_Click;
        }

        private void btnRequestOTP_Click(object sender, EventArgs e)
        {
            // The text is read on the UI thread before the thread starts, because Android views
            // must not be touched from the worker.
            string mobile = txtMobileOTP.Text.Trim();
            new Thread(() => {
                // The second argument is an empty string; the reply is shown exactly as returned,
                // with no check for success.
                string resp = bl.requestOTPNew(mobile, "");
                // Only the UI thread may set the TextView, so the reply is posted back to it.
                RunOnUiThread(() => { txtResult.Text = resp; });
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
