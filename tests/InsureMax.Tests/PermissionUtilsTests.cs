/*
 * Tests PermissionUtils by asking for permissions from a small test activity and then answering
 * the emulated device's permission prompt. Each test checks which of the four callbacks answered.
 * Asker sends the platform's permission result back to the PermissionUtils object that Ask
 * created, so Ask must run before Grant or Deny. Between them the tests show that permissions
 * already granted are not asked for again, and that a partial grant reports only the permissions
 * that were allowed.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    public class PermissionUtilsTests : Phone
    {
        /// <summary>An activity that asks through PermissionUtils and notes which callback answered.</summary>
        public class Asker : Activity, PermissionResultCallback
        {
            /// <summary>
            /// Holds the text set by whichever callback ran last; a test sets it back to null so it
            /// can see whether a later ask answers again.
            /// </summary>
            public string Answer;
            public List<string> Granted;
            public PermissionUtils Utils;

            public void Ask(params string[] permissions)
            {
                // Each Ask builds a new PermissionUtils, and OnRequestPermissionsResult forwards
                // to whichever one is stored here.
                Utils = new PermissionUtils(this);
                // Request code 7 comes back through the callbacks, which is why a full grant reads
                // "granted 7".
                Utils.check_permission(new List<string>(permissions), "needed", 7);
            }

            public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
                => Utils.onRequestPermissionsResult(requestCode, permissions, grantResults);

            public void PermissionGranted(int request_code) => Answer = "granted " + request_code;
            public void PartialPermissionGranted(int request_code, List<string> granted_permissions) { Answer = "partial"; Granted = granted_permissions; }
            public void PermissionDenied(int request_code) => Answer = "denied";
            public void NeverAskAgain(int request_code) => Answer = "never";
        }

        Asker Start() => (Asker)Device.Start(new Android.Content.Intent(Device.AppContext, typeof(Asker)));

        [Fact]
        public void All_granted()
        {
            var a = Start();
            a.Ask(Android.Manifest.Permission.ReadPhoneState, Android.Manifest.Permission.Internet);
            // Only READ_PHONE_STATE is pending, because INTERNET is not part of the prompt shown
            // to the user.
            Assert.Equal("android.permission.READ_PHONE_STATE", Device.PendingPermissions);
            Device.Grant();
            Assert.Equal("granted 7", a.Answer);

            a.Answer = null;
            // The permission is already held from the first ask, so no prompt appears and the
            // granted callback runs without calling Device.Grant.
            a.Ask(Android.Manifest.Permission.ReadPhoneState);
            Assert.Null(Device.PendingPermissions);
            Assert.Equal("granted 7", a.Answer);
        }

        [Fact]
        public void Some_granted()
        {
            var a = Start();
            a.Ask(Android.Manifest.Permission.ReadPhoneState, "android.permission.CAMERA");
            Device.Grant();
            Assert.Equal("partial", a.Answer);
            // CAMERA was not granted, so the partial callback lists only READ_PHONE_STATE.
            Assert.Equal(new[] { "android.permission.READ_PHONE_STATE" }, a.Granted);
        }

        [Fact]
        public void None_granted()
        {
            var a = Start();
            a.Ask(Android.Manifest.Permission.ReadPhoneState);
            Device.Deny();
            Assert.Equal("denied", a.Answer);
        }

        [Fact]
        public void Denied_for_good()
        {
            var a = Start();
            a.Ask(Android.Manifest.Permission.ReadPhoneState);
            // Denying with dontAskAgain set leads to NeverAskAgain rather than PermissionDenied.
            Device.Deny(dontAskAgain: true);
            Assert.Equal("never", a.Answer);
        }
    }
}
