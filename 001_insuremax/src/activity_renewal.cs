/*
 * Builds the renewal message from logic.productname and the mode extra, and wires Renew to open
 * activity_buy with mode "renew". On a new thread it asks bl for the dealer tied to logic.regMode.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using PrileTo;

namespace insuremax
{
    /// <summary>
    /// Opened by the splash for an expired licence ("mode" extra "expired"): the renewal text with the
    /// dealer to call, and Renew to the payment page.
    /// </summary>
    [Activity(Label = "Renew Licence", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_renewal : AppCompatActivity
    {
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.dialog_renew);
            bl.authRequest("YOUR_AUTH_KEY");

            TextView txtMessage = FindViewById<TextView>(Resource.Id.txtMessage);
            // For mode "expired" this reads "Your <product> copy is expired, please renew!".
            txtMessage.Text = "Your " + logic.productname + " copy is " + Intent.GetStringExtra("mode") + ", please renew!";
            FindViewById<Button>(Resource.Id.btnRenew).Click += btnRenew_Click;
            new Thread(() => {
                string dealer = bl.dealerDetailsForRenewal(logic.regMode);
                // The dealer line is added only when the reply is not blank and contains no
                // "Error"; otherwise the message stays as first set.
                if (!string.IsNullOrEmpty(dealer.Trim()) && dealer.IndexOf("Error") == -1)
                {
                    // The text is appended, not replaced, so the renewal sentence stays in front.
                    RunOnUiThread(() => { txtMessage.Text += " You can call " + dealer + " for renewal."; });
                }
            }).Start();
        }

        private void btnRenew_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(activity_buy));
            intent.PutExtra("mode", "renew");
            StartActivity(intent);
        }
    }
}
