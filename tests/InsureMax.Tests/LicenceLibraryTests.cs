/*
 * Tests ZalroviaRegistrationMobile on its own: xUnit builds a new test object for each test, so
 * each gets a fresh library object and its own empty temp folder, and Dispose calls dispose. The
 * tests write the licence file BLISMNEW.DLL into that folder by hand, and Check asks for the
 * registration of product code BLISM on machine-1 there.
 */
using System;
using System.IO;
using PrileTo;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>The licence library's rules that the screens rest on.</summary>
    public class LicenceLibraryTests : IDisposable
    {
        /// <summary>
        /// The trailing "/" lets file names such as BLISMNEW.DLL be appended directly.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "insuremax-tests", Guid.NewGuid().ToString("N")) + "/";
        readonly ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();

        public LicenceLibraryTests() => Directory.CreateDirectory(folder);

        public void Dispose() => bl.dispose();

        string Check() => bl.checkRegistration("ZALROVIA InsureMax", "BLISM", folder, "machine-1");

        [Fact]
        public void Only_the_app_password_opens_the_library()
        {
            // Before the right password every call refuses: an empty string, the same notice
            // twice, and "false".
            Assert.Equal(string.Empty, bl.authRequest("wrong"));
            Assert.Equal("You are not authorised to use this service!", bl.getPaymentURL("BLISM", "machine-1", "new"));
            Assert.Equal("You are not authorised to use this service!", Check());
            Assert.Equal("false", bl.registerLicense("x"));

            Assert.NotEqual(string.Empty, bl.authRequest("YOUR_AUTH_KEY"));
            Assert.StartsWith("https://", bl.getPaymentURL("BLISM", "machine-1", "new"));
        }

        [Fact]
        public void No_licence_file_is_not_registered()
        {
            bl.authRequest("YOUR_AUTH_KEY");
            Assert.Equal("false | false", Check());
        }

        [Fact]
        public void A_licence_error_entry_is_reported()
        {
            bl.authRequest("YOUR_AUTH_KEY");
            // The text after "LICERR:" comes back after "errfalse|".
            File.WriteAllText(folder + "BLISMNEW.DLL", "LICERR:Error 2x222M migrated\n");
            Assert.Equal("false | errfalse|Error 2x222M migrated", Check());
        }

        [Fact]
        public void A_licence_file_it_cannot_read_asks_to_register_again()
        {
            bl.authRequest("YOUR_AUTH_KEY");
            File.WriteAllText(folder + "BLISMNEW.DLL", "REGID:not a licence\nLSTRUN:x\n");
            Assert.Equal("false | Error Key : Invalid registration key, please re-register ZALROVIA InsureMax", Check());
        }

        [Fact]
        public void Payment_url_new_and_renew()
        {
            bl.authRequest("YOUR_AUTH_KEY");
            // "new" gives mode=n and "renew" mode=r; rand is not fixed by the test, so only the
            // prefix is compared.
            Assert.StartsWith("https://payment.registration.example/index.php?route=sale/payment&key=BLISM&mode=n&id=machine-1&rand=", bl.getPaymentURL("BLISM", "machine-1", "new"));
            Assert.StartsWith("https://payment.registration.example/index.php?route=sale/payment&key=BLISM&mode=r&id=machine-1&rand=", bl.getPaymentURL("BLISM", "machine-1", "renew"));
        }
    }
}
