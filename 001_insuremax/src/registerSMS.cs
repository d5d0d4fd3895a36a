/*
 * Registers the device in two steps. btnSMS sends one text message to logic.regSMSNumber1, holding
 * logic.upc and logic.machine_id separated by a space. btnRegister later passes the code the user
 * typed into txtSMS to bl.smsRegistration. That check runs on a background thread. On success it
 * calls registerActivity.showRegistered; on failure it posts a message to the UI thread.
 */
using System;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using PrileTo;

namespace insuremax
{
    /// <summary>
    /// Registration by SMS: sends the product code and machine id to the registration number, and
    /// registers with the code of the reply SMS.
    /// </summary>
    [Activity(Label = "Register by SMS", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class registerSMS : AppCompatActivity
    {
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();
        private EditText txtSMS;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.registerSMSService);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            bl.authRequest("YOUR_AUTH_KEY");

            txtSMS = FindViewById<EditText>(Resource.Id.txtSMS);
            FindViewById<Button>(Resource.Id.btnSMS).Click += btnSMS_Click;
            FindViewById<Button>(Resource.Id.btnRegister).Click += btnRegister_Click;
        }

        private void btnSMS_Click(object sender, EventArgs e)
        {
            // Both PendingIntent arguments are null, so this screen hears nothing about whether
            // the message was sent or delivered. The message below appears as soon as the request
            // is handed over.
            SmsManager.Default.SendTextMessage(logic.regSMSNumber1, null, logic.upc + " " + logic.machine_id, null, null);
            logic.msg(this, "Registration SMS sent, enter the code of the reply SMS.");
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The code is read and trimmed on the UI thread before the thread starts, because
            // views must not be touched from the background thread.
            string code = txtSMS.Text.Trim();
            new Thread(() => {
                if (bl.smsRegistration(code))
                {
                    registerActivity.showRegistered(this);
                }
                else
                {
                    RunOnUiThread(() => { logic.msg(this, "The registration code is not valid, please check the reply SMS."); });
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
