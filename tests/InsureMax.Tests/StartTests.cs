/*
 * Checks app start up to the first real screen. When permissions are granted and there is no
 * licence, the app opens registration without passing through MainActivity. When they are denied,
 * a dialog either closes the app or opens the app's settings page. A licence error file makes the
 * app show an error page before registration. Device.Launch raises the permission prompt, and
 * Grant or Deny answers it.
 */
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    public class StartTests : Phone
    {
        [Fact]
        public void Granted_start_without_licence_opens_registration()
        {
            Device.Launch();
            // READ_PHONE_STATE is among the permissions the launch asks for.
            Assert.Contains("READ_PHONE_STATE", Device.PendingPermissions);
            Device.Grant();

            Assert.True(Device.WaitFor(() => Device.Top is registerActivity));
            Assert.Contains("Please register your ZALROVIA InsureMax copy!", Toasts);
            foreach (var id in new[] { "btnBuy", "btnRegisterOnline", "btnRegisterSMS", "btnReRegister", "btnReRegisterPin", "btnHowToRegister" })
                Assert.NotNull(Device.View<Android.Widget.Button>(id));
            // Without a licence the start chain goes straight to registration, so MainActivity
            // never appears in the history.
            Assert.DoesNotContain(Device.History, a => a is MainActivity);
        }

        [Fact]
        public void Denied_start_asks_for_permissions_and_cancel_closes()
        {
            Device.Launch();
            Device.Deny();

            var dialog = (AlertDialog)Device.OpenDialog;
            Assert.Contains("requires permissions", dialog.Message);
            Device.Button(DialogButtonType.Negative);
            // The negative button closes the app, so no activity is left on top.
            Assert.Null(Device.Top);
        }

        [Fact]
        public void Denied_start_ok_opens_app_settings()
        {
            Device.Launch();
            Device.Deny();
            Device.Button(DialogButtonType.Positive);

            var sent = Device.Sent.Single();
            Assert.Equal(Android.Provider.Settings.ActionApplicationDetailsSettings, sent.Action);
            // The settings intent points at the app's own package details page.
            Assert.Equal("package:com.zalrovia.insuremax", sent.Data.ToString());
        }

        [Fact]
        public void Licence_error_opens_error_page_before_the_chain_goes_on()
        {
            // The file is written into the media folder before launch, so the start chain reads a
            // LICERR line and opens the error page.
            File.WriteAllText(Path.Combine(Device.MediaDir, "BLISMNEW.DLL"), "LICERR:Error 2x222D : Your licence has been disabled, contact support.\n");
            Device.Launch();
            Device.Grant();

            Assert.True(Device.WaitFor(() => Device.Top is registerActivity));
            var info = Device.History.OfType<infoService>().Single();
            Assert.Equal("licerr", info.Intent.GetStringExtra("info"));
            // The error page was started earlier than registration, so it comes first in the
            // history.
            Assert.True(Device.History.IndexOf(info) < Device.History.FindIndex(a => a is registerActivity));
            // Waits for the page to render before its HTML is read.
            Device.WaitIdle(300);
            Assert.Contains("Licence error", ((Android.Webkit.WebView)Device.ContentView(info).FindViewById(insuremax.Resource.Id.web)).Html);
        }
    }
}
