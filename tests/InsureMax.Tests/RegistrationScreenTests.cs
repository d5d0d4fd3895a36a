/*
 * Opens each registration and licence screen the way the app reaches it, then checks what appears
 * when the server answers. Every test first reaches registerActivity through StartToRegistration,
 * then taps a button or starts a screen. It then waits on WebView HTML, toasts, an SMS event or a
 * text view. Refusal is the answer given to registration requests in this setup, and it is checked
 * on the web form, the PIN screen and the OTP screen.
 */
using System.Linq;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>The registration and licence screens, opened as the app opens them, under stubs/run.</summary>
    public class RegistrationScreenTests : Phone
    {
        const string Refusal = "Error: this registration request was refused by the licence server.";

        /// <summary>
        /// Checks for a top activity first because the WebView is looked up through it; WaitFor
        /// polls this until the page has loaded.
        /// </summary>
        static bool PageHas(string text) => Device.Top != null && Device.View<WebView>("webViewReg").Html.Contains(text);

        [Fact]
        public void Buy_shows_the_unpaid_payment_page()
        {
            StartToRegistration();
            Device.Tap("btnBuy");
            // The "new" mode extra marks a purchase; the renewal path passes "renew" to the same
            // screen.
            Assert.Equal("new", Assert.IsType<activity_buy>(Device.Top).Intent.GetStringExtra("mode"));
            Assert.True(Device.WaitFor(() => PageHas("unpaid")));
            // The payment URL carries mode n and the device's machine id.
            Assert.Contains("mode=n&id=" + logic.machine_id, Device.View<WebView>("webViewReg").Url);
        }

        [Fact]
        public void Register_online_shows_the_refused_form()
        {
            StartToRegistration();
            Device.Tap("btnRegisterOnline");
            Assert.IsType<frmRegActivity>(Device.Top);
            Assert.True(Device.WaitFor(() => PageHas(Refusal)));
            Assert.StartsWith("https://registration.example/webRegister?", Device.View<WebView>("webViewReg").Url);
        }

        [Fact]
        public void Sms_registration_sends_the_request_and_rejects_a_wrong_code()
        {
            StartToRegistration();
            Device.Tap("btnRegisterSMS");
            Assert.IsType<registerSMS>(Device.Top);
            Device.Tap("btnSMS");
            // Exactly one SMS is sent, and its text ends with logic.machine_id.
            Assert.Equal("to 9000000000: BLISM " + logic.machine_id, Device.Events("sms").Single().text);

            Device.Type("txtSMS", "1234567890");
            Device.Tap("btnRegister");
            // A wrong code only raises a toast; the SMS screen stays on top.
            Assert.True(Device.WaitFor(() => Toasts.Contains("The registration code is not valid, please check the reply SMS.")));
            Assert.IsType<registerSMS>(Device.Top);
        }

        [Fact]
        public void Pin_registration_shows_the_refusals()
        {
            StartToRegistration();
            Device.Tap("btnReRegisterPin");
            Device.Type("txtLicenseKey", "ABCD-EFGH");
            Device.Tap("btnRequestPin");
            // Counting refusal toasts separates the answer to the PIN request (first) from the
            // answer to registering (second).
            Assert.True(Device.WaitFor(() => Toasts.Count(t => t == Refusal) == 1));
            Device.Type("txtPinNumber", "1234");
            Device.Tap("btnRegister");
            Assert.True(Device.WaitFor(() => Toasts.Count(t => t == Refusal) == 2));
            Assert.IsType<activity_register_pin>(Device.Top);
        }

        [Fact]
        public void Otp_request_shows_the_answer()
        {
            StartToRegistration();
            Device.Start(new Intent(Device.AppContext, typeof(activity_register_otp)));
            Device.Type("txtMobileOTP", "9000000001");
            Device.Tap("btnRequestOTP");
            Assert.True(Device.WaitFor(() => Device.View<TextView>("txtResult").Text == Refusal));
        }

        [Fact]
        public void Auto_registration_with_the_suite_installed_is_refused_and_the_screen_stays()
        {
            // The package is installed before launch so the app's automatic registration attempts
            // run during start.
            Device.Install("com.zalrovia.combo");
            StartToRegistration();
            // The last expected log line is awaited, then the test waits for idle so that every
            // format attempt has logged.
            Assert.True(Device.WaitFor(() => Device.Events("log").Any(e => e.text == "D/Mobile Format Trial: SCOMB fired")));
            Device.WaitIdle();
            var formats = Device.Events("log").Where(e => e.text.StartsWith("D/Mobile Format")).Select(e => e.text).ToList();
            // All four "fired" lines must appear, in this order and spelled exactly as the app
            // logs them.
            Assert.Equal(new[] { "D/Mobile Format: COMBO fired", "D/Mobile Format: SCOMB fired", "D/Mobile Format Trail: COMBO fired", "D/Mobile Format Trial: SCOMB fired" },
                formats.Where(t => t.EndsWith("fired")));
            Assert.IsType<registerActivity>(Device.Top);
            // After the refusals the code in logic.upc is "BLISM", the registration screen stays
            // on top and no dialog is left open.
            Assert.Equal("BLISM", logic.upc);
            Assert.Null(Device.OpenDialog);
        }

        [Fact]
        public void Renewal_renews_through_the_payment_page()
        {
            StartToRegistration();
            Device.Start(new Intent(Device.AppContext, typeof(activity_renewal)).PutExtra("mode", "expired"));
            // The "expired" mode extra chooses the expiry message.
            Assert.StartsWith("Your ZALROVIA InsureMax copy is expired, please renew!", Device.View<TextView>("txtMessage").Text);
            Device.Tap("btnRenew");
            Assert.Equal("renew", Assert.IsType<activity_buy>(Device.Top).Intent.GetStringExtra("mode"));
            Assert.True(Device.WaitFor(() => PageHas("unpaid")));
        }

        [Fact]
        public void Licence_information_without_records_and_its_buttons()
        {
            StartToRegistration();
            Device.Start(new Intent(Device.AppContext, typeof(infoService)));
            Assert.Contains("No records found", Device.View<WebView>("web").Html);
            // With no licence records the info page says so and its options menu has no items.
            Assert.Empty(Device.OptionsMenu(Device.Top).Items);

            // The "licerr" info extra turns the button into Buy Now, which opens registration with
            // only the NoHistory flag.
            Device.Start(new Intent(Device.AppContext, typeof(infoService)).PutExtra("info", "licerr"));
            Assert.Equal("Buy Now", Device.View<Button>("btnRenew").Text);
            Device.Tap("btnRenew");
            Assert.IsType<registerActivity>(Device.Top);
            Assert.Equal(ActivityFlags.NoHistory, Device.Top.Intent.Flags);
        }
    }
}
