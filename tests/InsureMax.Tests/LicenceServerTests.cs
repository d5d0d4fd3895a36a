using Android.Content;
using Android.Widget;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>Run under stubs/run: the stand-in servers answer, and the licence server refuses.</summary>
    public class LicenceServerTests : Phone
    {
        [Fact]
        public void Registration_screen_shows_the_prices()
        {
            StartToRegistration();
            // The r=np answer "old~new|0~renewal" fills the struck-out old price, the current
            // price and the yearly renewal price.
            Assert.True(Device.WaitFor(() => Device.View<TextView>("txt_text").Text != ""));

            var old = Device.View<TextView>("txt_price_old");
            Assert.Equal("(₹4,999.00)", old.Text);
            // Strike-through must be the only paint flag.
            Assert.Equal(Android.Graphics.PaintFlags.StrikeThruText, old.PaintFlags);
            Assert.Equal("₹2,999.00", Device.View<TextView>("txt_price").Text);
            Assert.EndsWith("after 1 year will be ₹1,999.00 per year.", Device.View<TextView>("txt_text").Text);
        }

        [Fact]
        public void Re_register_is_refused_and_opens_the_otp_screen()
        {
            StartToRegistration();
            Device.Tap("btnReRegister");
            Device.Button(DialogButtonType.Positive);

            // The refusal shows only as a toast; the app still moves on to the OTP screen with
            // logic.upc set to BLISM.
            Assert.True(Device.WaitFor(() => Device.Top is activity_register_otp));
            Assert.Contains("Error: this registration request was refused by the licence server.", Toasts);
            Assert.Equal("BLISM", logic.upc);
        }

        [Fact]
        public void Licence_information_refresh_reports_the_failure_and_loads_the_price()
        {
            StartToRegistration();
            // Opened with info "user", as btnLicense does; one snackbar appears on opening and
            // txtPrice gets the renewal price, and refresh must add exactly one more.
            Device.Start(new Intent(Device.AppContext, typeof(infoService)).PutExtra("info", "user"));

            Assert.True(Device.WaitFor(() => Device.Events("snackbar").Count == 1));
            Assert.True(Device.WaitFor(() => Device.View<TextView>("txtPrice").Text == "₹1,999.00"));
            Device.Menu("action_refresh");
            Assert.True(Device.WaitFor(() => Device.Events("snackbar").Count == 2));
            // The library's words: which of its failures depends on what the last check left in it.
            Assert.All(Device.Events("snackbar"), e => Assert.Matches("^Error.* update.* registration details|^Error updating registration details", e.text));
        }
    }
}
