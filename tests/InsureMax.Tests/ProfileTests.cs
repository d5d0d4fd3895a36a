/*
 * Drives the profile screen (setSignature) on the emulated device: first open, saving, reopening,
 * recovery by mobile number on a fresh device, and choosing a logo. OpenProfile first reaches
 * registration, so permissions are already granted. It then sets logic.regMode and waits for any
 * dialog to close, so typing reaches the screen's fields. SaveProfile fills the fields, toggles
 * the watermark and waits for the upload toast. The tests then compare logic's INI values, the
 * signature file and the reopened views.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>Profile and business card, under stubs/run with the profile service stand-in.</summary>
    public class ProfileTests : Phone
    {
        /// <summary>Opens the profile as the home screen does on a trial licence, whose key is the machine id.</summary>
        static setSignature OpenProfile()
        {
            StartToRegistration();
            // Set before the screen starts so that the screen reads it while it opens.
            logic.regMode = "1";
            var screen = (setSignature)Device.Start(new Intent(Device.AppContext, typeof(setSignature)));
            // On a first open the screen looks up the profile and shows a not-found toast;
            // returning only when no dialog is open keeps later typing off any dialog.
            Assert.True(Device.WaitFor(() => Device.OpenDialog == null));
            return screen;
        }

        static string Text(string id) => Device.View<TextView>(id).Text;

        static void SaveProfile(string name, string mobile)
        {
            Device.Type("txtName", name);
            Device.Type("txtMobile", mobile);
            Device.Type("txtDesig", "Financial Advisor");
            Device.Type("txtSignature", "Thanks,\n" + name);
            // The checkbox starts checked, so this tap saves the profile with the watermark off;
            // the reopened screen shows it unchecked.
            Device.Tap("ckbWatermark");
            Device.Tap("btnSave");
            Assert.True(Device.WaitFor(() => Toasts.Contains("Profile uploaded successfully.")));
        }

        [Fact]
        public void Saved_profile_comes_back_on_reopen()
        {
            var first = OpenProfile();
            Assert.Contains("Profile details not found for given mobile number.", Toasts);
            Assert.True(Device.View<CheckBox>("ckbWatermark").Checked);
            Assert.Equal("Y", logic.readINI("WATERMARK"));
            // The designation field offers eight suggestions through its adapter.
            Assert.Equal(8, Device.View<AutoCompleteTextView>("txtDesig").Adapter.Count);

            SaveProfile("Asha: Agent", "9000000011");
            Assert.Contains("Profile saved successfully!", Toasts);
            // The name is stored in the INI with its colon replaced by a caret ("Asha: Agent"
            // becomes "Asha^ Agent"), while the reopened field shows the colon again.
            Assert.Equal("Asha^ Agent", logic.readINI("NAME"));
            // The signature is written as plain text to profile.dll under logic.path, with its
            // newline kept.
            Assert.Equal("Thanks,\nAsha: Agent", File.ReadAllText(logic.path + "profile.dll"));

            // Finishing and starting a fresh screen makes the fields load from what was saved, not
            // from what was typed.
            first.Finish();
            Device.Start(new Intent(Device.AppContext, typeof(setSignature)));
            Assert.Equal("Asha: Agent", Text("txtName"));
            Assert.Equal("9000000011", Text("txtMobile"));
            Assert.Equal("Financial Advisor", Text("txtDesig"));
            Assert.Equal("Thanks,\nAsha: Agent", Text("txtSignature"));
            Assert.False(Device.View<CheckBox>("ckbWatermark").Checked);
        }

        [Fact]
        public void Profile_is_recovered_by_mobile_on_another_phone()
        {
            // Builds a number from the clock so that each run saves under its own mobile and
            // recovery finds this run's profile.
            string mobile = "9" + DateTime.Now.Ticks % 1000000000;
            OpenProfile();
            SaveProfile("Ravi Kumar", mobile);

            // Booting into a new folder leaves no local profile, so the name is blank and only
            // recovery by mobile can fill it.
            Device.Boot(typeof(setSignature).Assembly, Path.Combine(Path.GetTempPath(), "insuremax-tests", Guid.NewGuid().ToString("N")));
            OpenProfile();
            Assert.Equal("", Text("txtName"));
            Device.Type("txtMobile", mobile);
            Device.Tap("btnRecover");
            Assert.True(Device.WaitFor(() => Text("txtName") == "Ravi Kumar"));
            Assert.Equal("Financial Advisor", Text("txtDesig"));
            // Recovery brings back the watermark setting that was saved, which was off.
            Assert.False(Device.View<CheckBox>("ckbWatermark").Checked);
            Assert.Contains("Profile details found.\n\nDont forget to hit SAVE BUTTON to save details.", Toasts);
        }

        [Fact]
        public void Recover_needs_a_known_mobile()
        {
            OpenProfile();
            Device.Tap("btnRecover");
            Assert.Contains("Please enter profile mobile number first", Toasts);

            // OpenProfile already produced one not-found toast, so the test counts existing ones
            // and waits for exactly one more.
            int before = Toasts.Count(t => t == "Profile details not found for given mobile number.");
            Device.Type("txtMobile", "1000000000");
            Device.Tap("btnRecover");
            Assert.True(Device.WaitFor(() => Toasts.Count(t => t == "Profile details not found for given mobile number.") == before + 1));
        }

        [Fact]
        public void Picked_logo_is_cropped_to_its_size_and_shown()
        {
            OpenProfile();
            string picture = Path.Combine(Device.SdCard, "photo.jpg");
            // Builds a 400x200 picture on the SD card so the chosen logo is not square to begin
            // with.
            var bmp = Android.Graphics.Bitmap.CreateBitmap(400, 200, Android.Graphics.Bitmap.Config.Argb8888);
            using (var fs = File.Create(picture)) bmp.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 90, fs);

            Device.Tap("imageLogo");
            Assert.Equal("image/*", Device.PendingChooser);
            Device.Pick(picture);

            Assert.True(Device.WaitFor(() => Device.View<ImageView>("imageLogo").Image != null));
            var shown = Device.View<ImageView>("imageLogo").Image;
            // The 2:1 picture is shown cropped to 130x130.
            Assert.Equal((130, 130), (shown.Width, shown.Height));
            Assert.Equal(ViewStates.Visible, Device.View<ImageView>("imgDelete").Visibility);
            // The LOGO INI entry holds the saved logo file encoded as Base64.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(logic.dataPath + "/Profile/logo.jpg")), logic.readINI("LOGO"));
            Assert.IsType<setSignature>(Device.Top);
        }
    }
}
