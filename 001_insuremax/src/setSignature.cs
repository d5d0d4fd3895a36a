/*
 * Lets the user edit a profile and stores it through logic.writeINI and a signature file. The
 * profile holds name, designation, contact and social fields, a free-text signature, a watermark
 * flag and three images. OnCreate fills the form from stored values; when no name is stored, it
 * fetches the profile from a remote service on its own. The Recover button fetches it by the typed
 * mobile number instead. Picked images pass through a chooser and the CropImage activity into
 * logo.jpg, digilogo.jpg or headerlogo.jpg under the Profile data folder, and loadImages shows
 * them. Saving writes every field locally first, then posts the whole profile as JSON with the
 * images in base64.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PrileTo;
using Newtonsoft.Json;


namespace insuremax
{
    /// <summary>
    /// ConfigurationChanges lists Orientation and ScreenSize, so rotating the device does not
    /// recreate the activity, and fields, typed text and an open progress dialog survive the turn.
    /// </summary>
    [Activity(Label = "Profile & Business Card", Theme = "@style/Theme.DesignPT",
    ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, MainLauncher = false, Icon = "@drawable/logo")]
    public class setSignature : Android.Support.V7.App.AppCompatActivity
    {

        private EditText txtSignature;
        private EditText txtName;
        private EditText txtMobile;
        private EditText txtEmail;
        private EditText txtWebsite;
        private EditText txtAddress;
        private EditText txtWhatsapp;
        private EditText txtFacebook;
        private EditText txtTwitter;
        private EditText txtYoutube;
        private EditText txtInstagram;
        private ImageView imageLogo;
        private ImageView imgLogoHeader;
        private ImageView imgDelete;
        private ImageView imgDeleteHeader;
        private ImageView imageDigi;
        private ImageView imgDeleteDigi;
        private CheckBox ckbWatermark;
        private AutoCompleteTextView txtDesig;
        /// <summary>
        /// These hold the three image paths as last returned by logic in loadImages. The delete
        /// handlers test and delete these paths, so they reflect the state as of the latest
        /// loadImages call.
        /// </summary>
        private string logo = string.Empty;
        private string digilogo = string.Empty;
        private string headerlogo = string.Empty;
        private ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();
        /// <summary>
        /// Used only when deserializing the recovered profile: JSON nulls leave Profile properties
        /// at their defaults, and unknown JSON members are skipped instead of throwing.
        /// </summary>
        Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        /// <summary>
        /// This is async void because Android calls it as a lifecycle override. The await at the
        /// end runs only after every view and handler is wired, so auto-recovery can fill the form.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_set_signature);
            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            txtName = FindViewById<EditText>(Resource.Id.txtName);
            txtMobile = FindViewById<EditText>(Resource.Id.txtMobile);
            txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
            txtWebsite = FindViewById<EditText>(Resource.Id.txtWebsite);
            txtAddress = FindViewById<EditText>(Resource.Id.txtAddress);
            txtWhatsapp = FindViewById<EditText>(Resource.Id.txtWhatsapp);
            txtFacebook = FindViewById<EditText>(Resource.Id.txtFacebook);
            txtTwitter = FindViewById<EditText>(Resource.Id.txtTwitter);
            txtYoutube = FindViewById<EditText>(Resource.Id.txtYoutube);
            txtInstagram = FindViewById<EditText>(Resource.Id.txtInstagram);
            ckbWatermark = FindViewById<CheckBox>(Resource.Id.ckbWatermark);
            txtDesig = FindViewById<AutoCompleteTextView>(Resource.Id.txtDesig);

            // These are suggestions only; the AutoCompleteTextView still accepts any designation
            // the user types.
            string[] desig = new string[]{ "Chief Life Insurance Advisor", "Development Officer", "Insurance Advisor", "Insurance & Investment Consultant",
                                           "Insurance Consultant","Financial Advisor", "Financial Planner","Senior Business Associate"};

            ArrayAdapter<string> adapter =
                new ArrayAdapter<string>(this,
                                         Android.Resource.Layout.SimpleListItem1, desig);

            txtDesig.Adapter = adapter;

            txtSignature = FindViewById<EditText>(Resource.Id.txtSignature);
            imageDigi = FindViewById<ImageView>(Resource.Id.imageDigiLogo);
            imageDigi.Click += ImageDigi_Click;
            imgDeleteDigi = FindViewById<ImageView>(Resource.Id.imgDeleteDigi);
            imgDeleteDigi.Click += ImgDeleteDigi_Click;

            imageLogo = FindViewById<ImageView>(Resource.Id.imageLogo);
            imageLogo.Click += imageLogo_Click;
            imgLogoHeader = FindViewById<ImageView>(Resource.Id.imgLogoHeader);
            imgLogoHeader.Click += imgLogoHeader_Click;

            imgDelete = FindViewById<ImageView>(Resource.Id.imgDelete);
            // The logo and header delete icons start hidden; loadImages reveals them only when the
            // matching image file decodes.
            imgDelete.Visibility = ViewStates.Gone;
            imgDelete.Click += imgDelete_Click;

            imgDeleteHeader = FindViewById<ImageView>(Resource.Id.imgDeleteHeader);
            imgDeleteHeader.Visibility = ViewStates.Gone;
            imgDeleteHeader.Click += imgDeleteHeader_Click;

            // Runs before the stored text is read, so images still appear if reading the INI
            // values below throws.
            loadImages();

            // Any exception while reading stored values is swallowed and leaves the remaining
            // fields empty. An empty name then triggers auto-recovery at the end of OnCreate.
            try
            {
                txtSignature.Text = logic.readSignature();

                // Values are saved with ':' replaced by '^' (see btnSave_Click), and this replace
                // restores the colons. For example, a stored "Office^ 12 Main St" shows as
                // "Office: 12 Main St".
                txtName.Text = logic.readINI("NAME").Replace("^", ":");
                txtDesig.Text = logic.readINI("DESIG").Replace("^", ":");
                txtMobile.Text = logic.readINI("MOBILE").Replace("^", ":");
                txtEmail.Text = logic.readINI("EMAIL").Replace("^", ":");
                txtWebsite.Text = logic.readINI("WEBSITE").Replace("^", ":");
                txtAddress.Text = logic.readINI("ADDRESS").Replace("^", ":");
                txtWhatsapp.Text = logic.readINI("WHATSAPP").Replace("^", ":");
                txtFacebook.Text = logic.readINI("FACEBOOK").Replace("^", ":");
                txtTwitter.Text = logic.readINI("TWITTER").Replace("^", ":");
                txtYoutube.Text = logic.readINI("YOUTUBE").Replace("^", ":");
                txtInstagram.Text = logic.readINI("INSTAGRAM").Replace("^", ":");

                // An empty WATERMARK value means no choice has been stored yet, so the flag
                // defaults to "Y" and is written back for later reads. Any stored value other than
                // "Y", such as "N", unchecks the box.
                if (!string.IsNullOrEmpty(logic.readINI("WATERMARK")))
                {
                    if (logic.readINI("WATERMARK") == "Y")
                    {
                        ckbWatermark.Checked = true;
                    }
                    else
                    {
                        ckbWatermark.Checked = false;
                    }
                }
                else
                {
                    logic.writeINI("WATERMARK", "Y");
                    ckbWatermark.Checked = true;
                }

            }
            catch
            {

            }

            // Save and Recover are wired only after the stored values are loaded into the fields.
            var btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += btnSave_Click;

            var btnRecover = FindViewById<Button>(Resource.Id.btnRecover);
            btnRecover.Click += BtnRecover_Click;

            // An empty name after loading counts as no local profile, so the service is queried
            // with the device's key (auto mode) without any user action.
            if (String.IsNullOrEmpty(txtName.Text))
            {
                var mode = true;
                await recoverProfile(mode);
            }

        }
        /// <summary>
        /// Manual recovery looks up by the mobile number typed in the form, so it refuses to run
        /// while that field is empty.
        /// </summary>
        private async void BtnRecover_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtMobile.Text))
            {
                var mode = false;
                await recoverProfile(mode);
            }
            else
            {
                logic.msg(this, "Please enter profile mobile number first", false);
            }
        }
        /// <summary>
        /// There are two lookup modes. Auto (true) queries the service with parameter l set to the
        /// machine id or license key, chosen by logic.regMode; manual (false) uses parameter m set
        /// to the trimmed mobile field. A reply other than the literal "Error" is treated as
        /// profile JSON, and a reply that fails to parse shows the not-found message. The
        /// cancelable progress dialog is hidden at the end of every path that returns normally.
        /// </summary>
        private async Task recoverProfile(bool auto = false)
        {
            var loading = new ProgressDialog(this);
            loading.SetCancelable(true);
            loading.SetMessage("Please wait...");
            loading.Show();
            var mobile = "";

            // This is the same key choice btnSave_Click makes for license_key, so an auto lookup
            // sends the key that a save uploaded.
            if (logic.regMode == "1")
            {
                mobile = logic.machine_id;
            }
            else
            {
                mobile = bl.getLicenseKey();
            }
            string receivedJsonData = "";
            if (auto)
            {
                receivedJsonData = await urlClass.getURLNoCookie("https://www.profile-service.example/ptdata/insuremax.php?l=" + mobile, "");
            }
            else
            {
                receivedJsonData = await urlClass.getURLNoCookie("https://www.profile-service.example/ptdata/insuremax.php?m=" + txtMobile.Text.Trim(), "");
            }
            // Only the exact string "Error" is handled as a failed request.
            if (receivedJsonData != "Error")
            {
                try
                {
                    Profile user = JsonConvert.DeserializeObject<Profile>(receivedJsonData, settings);
                    // The await above may resume off the UI thread, so all view updates and file
                    // writes for the recovered profile are posted to it.
                    RunOnUiThread(() =>
                    {
                        txtMobile.Text = user.mobile;
                        txtName.Text = user.name;
                        txtEmail.Text = user.email;
                        txtDesig.Text = user.designation;
                        txtFacebook.Text = user.facebook;
                        txtTwitter.Text = user.twitter;
                        txtInstagram.Text = user.instagram;
                        txtYoutube.Text = user.youtube;
                        txtWebsite.Text = user.website;
                        txtFacebook.Text = user.facebook;
                        txtSignature.Text = user.signature;
                        txtAddress.Text = user.address;
                        txtWhatsapp.Text = user.whatsapp;
                        if (user.watermark == "Y")
                        {
                            ckbWatermark.Checked = true;
                        }
                        else
                        {
                            ckbWatermark.Checked = false;
                        }

                        // Path.Combine with a single argument returns it as is; the trailing '/'
                        // lets the file names be appended directly below.
                        String targetPath = System.IO.Path.Combine(logic.dataPath + "/Profile/");
                        if (!System.IO.Directory.Exists(targetPath))
                        {
                            System.IO.Directory.CreateDirectory(targetPath);
                        }
                        // Each image is decoded and written in its own try, so one malformed
                        // base64 string skips only that file. An empty value keeps whatever image
                        // is already on disk.
                        try
                        {
                            if (!string.IsNullOrEmpty(user.logo))
                            {
                                System.IO.File.WriteAllBytes(targetPath + "logo.jpg",
                            Convert.FromBase64String(user.logo));
                            }

                        }
                        catch
                        {

                        }
                        try
                        {
                            if (!string.IsNullOrEmpty(user.dlogo))
                            {
                                System.IO.File.WriteAllBytes(targetPath + "digilogo.jpg",
                            Convert.FromBase64String(user.dlogo));
                            }
                            
                        }
                        catch
                        {

                        }
                        try
                        {
                            if (!string.IsNullOrEmpty(user.hlogo))
                            {
                                System.IO.File.WriteAllBytes(targetPath + "headerlogo.jpg",
                            Convert.FromBase64String(user.hlogo));
                            }
                            
                        }
                        catch
                        {
                        }
                        // Reloads the image views from the files just written, which also reveals
                        // their delete icons.
                        loadImages();

                        // The recovered text fields are only on screen at this point;
                        // btnSave_Click is what writes them to INI storage and uploads them, hence
                        // the reminder.
                        logic.msg(this, "Profile details found.\n\nDont forget to hit SAVE BUTTON to save details.", false);
                        return;
                    });
                }
                catch
                {
                    RunOnUiThread(() =>
                    {
                        logic.msg(this, "Profile details not found for given mobile number.", false);
                        return;
                    });
                }
            }
            else
            {
                // This fallback runs when the request failed. The getDetails reply is split on
                // '|', and its second part on '~' into name, email and mobile. For example,
                // "x|Name~mail~98765" sets name "Name", email "mail" and mobile "98765"; a reply
                // with fewer parts throws, and the catch ignores it.
                try
                {
                    bl.refreshDetails();
                    var res = bl.getDetails();
                    var user = res.Split('|')[1].Split('~');

                    txtName.Text = user[0];
                    txtEmail.Text = user[1];
                    txtMobile.Text = user[2];
                }
                catch
                {
                }
                // The not-found message is shown even when the fallback above filled the fields.
                RunOnUiThread(() =>
                {
                    logic.msg(this, "Profile details not found for given mobile number.", false);
                    return;
                });
            }
            // Hides the dialog on the UI thread for the success, not-found and fallback paths
            // alike.
            RunOnUiThread(() =>
            {
                loading.Hide();
                return;
            });
        }
        /// <summary>
        /// Reads the three image paths from logic and shows each one that is non-empty and exists,
        /// together with its delete icon. A file that throws while decoding is treated as corrupt:
        /// its delete icon is hidden, a default drawable is set as background and the file is
        /// deleted, so later loads skip it. Empty or missing paths leave the views as they are.
        /// </summary>
        private void loadImages()
        {
            logo = logic.getLogoFile();
            digilogo = logic.getDigiLogoFile();
            headerlogo = logic.getLogoHeaderFile();
            if (!string.IsNullOrEmpty(logo))
            {
                if (File.Exists(logo))
                {
                    try
                    {
                        imgDelete.Visibility = ViewStates.Visible;
                        var bitmap = BitmapFactory.DecodeFile(logo);
                        imageLogo.SetImageBitmap(bitmap);
                        bitmap.Dispose();
                    }
                    catch
                    {
                        imgDelete.Visibility = ViewStates.Gone;
                        imageLogo.SetBackgroundResource(Resource.Drawable.default_senderinfo);
                        if (File.Exists(logo))
                        {
                            File.Delete(logo);
                        }

                    }
                }
            }
            if (!string.IsNullOrEmpty(digilogo))
            {
                if (File.Exists(digilogo))
                {
                    try
                    {
                        imgDeleteDigi.Visibility = ViewStates.Visible;
                        var bitmap = BitmapFactory.DecodeFile(digilogo);
                        imageDigi.SetImageBitmap(bitmap);
                        bitmap.Dispose();
                    }
                    catch
                    {
                        imgDeleteDigi.Visibility = ViewStates.Gone;
                        imageDigi.SetBackgroundResource(Resource.Drawable.default_senderinfo);
                        if (File.Exists(digilogo))
                        {
                            File.Delete(digilogo);
                        }

                    }
                }
            }
            if (!string.IsNullOrEmpty(headerlogo))
            {
                if (File.Exists(headerlogo))
                {
                    try
                    {
                        imgDeleteHeader.Visibility = ViewStates.Visible;
                        var bitmap = BitmapFactory.DecodeFile(headerlogo);
                        imgLogoHeader.SetImageBitmap(bitmap);
                        bitmap.Dispose();
                    }
                    catch
                    {
                        imgDeleteHeader.Visibility = ViewStates.Gone;
                        imgLogoHeader.SetBackgroundResource(Resource.Drawable.default_header);
                        if (File.Exists(headerlogo))
                        {
                            File.Delete(headerlogo);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// The toolbar's up arrow, enabled in OnCreate, arrives as Android.Resource.Id.Home and
        /// finishes this activity.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The stored DLOGO value is cleared first, even when no file exists. The image reset, icon
        /// hide and confirmation run only if there was a file to delete.
        /// </summary>
        private void ImgDeleteDigi_Click(object sender, EventArgs e)
        {
            try
            {
                logic.writeINI("DLOGO", "");
                if (File.Exists(digilogo))
                {
                    File.Delete(digilogo);
                    imageDigi.SetImageResource(Resource.Drawable.default_senderinfo);
                    imgDeleteDigi.Visibility = ViewStates.Gone;
                    logic.msg(this, "Digi card logo picture has been removed.", false);
                }
            }
            catch
            {
                logic.msg(this, "Error deleting digi card logo image.", false);
            }
        }

        /// <summary>
        /// Request code 1001 is used only here. OnActivityResult routes it to a 180x180 crop saved
        /// as digilogo.jpg.
        /// </summary>
        private void ImageDigi_Click(object sender, EventArgs e)
        {
            logic.checkLogo = true;
            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select Digi Card Logo"), 1001);
        }

        private void imgDelete_Click(object sender, EventArgs e)
        {
            try
            {
                logic.writeINI("LOGO", "");
                if (File.Exists(logo))
                {
                    File.Delete(logo);
                    imageLogo.SetImageResource(Resource.Drawable.default_senderinfo);
                    imgDelete.Visibility = ViewStates.Gone;
                    logic.msg(this, "Profile picture has been removed.", false);
                }
            }
            catch
            {
                logic.msg(this, "Error deleting profile image.", false);
            }
        }
        /// <summary>
        /// Works like the other delete handlers, but after removing the file it also calls
        /// logic.copyHeaderLogo(this) before confirming.
        /// </summary>
        private void imgDeleteHeader_Click(object sender, EventArgs e)
        {
            try
            {
                logic.writeINI("HLOGO", "");
                if (File.Exists(headerlogo))
                {
                    File.Delete(headerlogo);
                    imgLogoHeader.SetImageResource(Resource.Drawable.default_header);
                    imgDeleteHeader.Visibility = ViewStates.Gone;
                    logic.copyHeaderLogo(this);
                    logic.msg(this, "Header picture has been removed.", false);
                }
            }
            catch
            {
                logic.msg(this, "Error deleting header image.", false);
            }
        }
        /// <summary>
        /// The logo and header pickers both use request code 1000. logic.checkLogo, set true here
        /// or false in imgLogoHeader_Click, is what tells OnActivityResult which crop size and
        /// output file to use, so it must be set before the chooser starts.
        /// </summary>
        private void imageLogo_Click(object sender, EventArgs e)
        {
            logic.checkLogo = true;
            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select Company Logo"), 1000);
        }

        private void imgLogoHeader_Click(object sender, EventArgs e)
        {
            logic.checkLogo = false;
            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select Header Logo"), 1000);
        }

        /// <summary>
        /// The flow has three steps. A picker result (1001, or any other code such as 1000) is
        /// handed to CropImage with a target size and save path, and CropImage's own result comes
        /// back as 102. A result other than Result.Ok, such as a cancelled picker, does nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                if (requestCode == 1001)
                {
                    try
                    {
                        // Makes sure the Profile folder exists before CropImage is told to save
                        // into it.
                        String targetPath = System.IO.Path.Combine(logic.dataPath + "/Profile");
                        if (!System.IO.Directory.Exists(targetPath))
                        {
                            System.IO.Directory.CreateDirectory(targetPath);
                        }
                        // Converts the content URI returned by the picker into a file path for
                        // CropImage. A null data intent throws here, the catch swallows it, and
                        // nothing happens.
                        var file = fileHelper.getPath(this, data.Data);
                        logic.fromGreeting = false;
                        var activity2 = new Intent(this, typeof(CropImage));
                        activity2.PutExtra("image-path", file);
                        activity2.PutExtra("outputX", 180);
                        activity2.PutExtra("outputY", 180);
                        activity2.PutExtra("save-path", targetPath + "/digilogo.jpg");
                        StartActivityForResult(activity2, 102);
                    }
                    catch (Exception)
                    { }
                }
                else if (requestCode == 102)
                {
                    // After a crop, the views reload from disk. Every image file still present is
                    // then re-encoded as base64 under DLOGO, LOGO and HLOGO, not only the one that
                    // changed.
                    loadImages();

                    try
                    {
                        String targetPath = System.IO.Path.Combine(logic.dataPath + "/Profile");
                        if (System.IO.File.Exists(targetPath + "/digilogo.jpg"))
                        {
                            logic.writeINI("DLOGO", Convert.ToBase64String(System.IO.File.ReadAllBytes(targetPath + "/digilogo.jpg")));
                        }
                        if (System.IO.File.Exists(targetPath + "/logo.jpg"))
                        {
                            logic.writeINI("LOGO", Convert.ToBase64String(System.IO.File.ReadAllBytes(targetPath + "/logo.jpg")));
                        }
                        if (System.IO.File.Exists(targetPath + "/headerlogo.jpg"))
                        {
                            logic.writeINI("HLOGO", Convert.ToBase64String(System.IO.File.ReadAllBytes(targetPath + "/headerlogo.jpg")));
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    try
                    {
                        String targetPath = System.IO.Path.Combine(logic.dataPath + "/Profile");
                        if (!System.IO.Directory.Exists(targetPath))
                        {
                            System.IO.Directory.CreateDirectory(targetPath);
                        }
                        var file = fileHelper.getPath(this, data.Data);
                        logic.fromGreeting = false;
                        var activity2 = new Intent(this, typeof(CropImage));
                        activity2.PutExtra("image-path", file);
                        // checkLogo true gives a 130x130 logo.jpg; false gives a 120x50
                        // headerlogo.jpg.
                        if (logic.checkLogo == true)
                        {
                            activity2.PutExtra("outputX", 130);
                            activity2.PutExtra("outputY", 130);
                            activity2.PutExtra("save-path", targetPath + "/logo.jpg");
                        }
                        else
                        {
                            activity2.PutExtra("outputX", 120);
                            activity2.PutExtra("outputY", 50);
                            activity2.PutExtra("save-path", targetPath + "/headerlogo.jpg");
                        }


                        StartActivityForResult(activity2, 102);
                    }
                    catch (Exception)
                    { }
                }

            }

        }

        /// <summary>
        /// Returns a power-of-two downsampling factor from options.OutHeight and options.OutWidth.
        /// Example: a 3000-high, 4000-wide image with 100x100 requested gives halves of 1500 and
        /// 2000. The factor doubles while both halves divided by it stay above 100; 1500/8 = 187.5
        /// still passes and 1500/16 = 93.75 fails, so it returns 16. If neither side exceeds the
        /// request, it returns 1.
        /// </summary>
        public static int CalculateInSampleSize(
               BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = (int)(height / 2);
                int halfWidth = (int)(width / 2);

                // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                // height and width larger than the requested height and width.
                while ((halfHeight / inSampleSize) > reqHeight
                        && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return (int)inSampleSize;
        }

        /// <summary>
        /// Saves locally first, then uploads. Each field is written with ':' replaced by '^', the
        /// inverse of OnCreate, and the signature goes through writeSignature and logic.signature.
        /// The success message appears before the upload, and upload failures are swallowed; only a
        /// failure in the local part reaches the outer catch.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch can hide it. It stays null if the failure
            // comes before construction, hence the ?. in the catch.
            ProgressDialog loading = null;
            try
            {
                var user = new Profile();
                loading = new ProgressDialog(this);
                loading.SetMessage("Please wait...");
                loading.SetCancelable(false);
                loading.Show();


                logic.writeINI("NAME", txtName.Text.Replace(":", "^"));
                logic.writeINI("DESIG", txtDesig.Text.Replace(":", "^"));
                logic.writeINI("MOBILE", txtMobile.Text.Replace(":", "^"));
                logic.writeINI("EMAIL", txtEmail.Text.Replace(":", "^"));
                logic.writeINI("WEBSITE", txtWebsite.Text.Replace(":", "^"));
                logic.writeINI("ADDRESS", txtAddress.Text.Replace(":", "^"));
                logic.writeINI("WHATSAPP", txtWhatsapp.Text.Replace(":", "^"));
                logic.writeINI("FACEBOOK", txtFacebook.Text.Replace(":", "^"));
                logic.writeINI("TWITTER", txtTwitter.Text.Replace(":", "^"));
                logic.writeINI("YOUTUBE", txtYoutube.Text.Replace(":", "^"));
                logic.writeINI("INSTAGRAM", txtInstagram.Text.Replace(":", "^"));
                // The watermark flag is stored locally and sent in the Profile as "Y" or "N", the
                // value recoverProfile reads back.
                if (ckbWatermark.Checked)
                {
                    logic.writeINI("WATERMARK", "Y");
                    user.watermark = "Y";
                }
                else
                {
                    logic.writeINI("WATERMARK", "N");
                    user.watermark = "N";
                }
                logic.writeSignature(txtSignature.Text, "profile.dll");
                logic.signature = txtSignature.Text;


                logic.msg(this, "Profile saved successfully!", false);
                try
                {
                    // id is always "1" and agcode is always empty. license_key uses the same
                    // regMode choice that recoverProfile sends in auto mode.
                    user.id = "1";
                    user.mobile = txtMobile.Text;
                    user.name = txtName.Text;
                    user.agcode = "";
                    user.email = txtEmail.Text;
                    user.website = txtWebsite.Text;
                    user.designation = txtDesig.Text;
                    user.facebook = txtFacebook.Text;
                    user.twitter = txtTwitter.Text;
                    user.instagram = txtInstagram.Text;
                    user.youtube = txtYoutube.Text;
                    user.signature = txtSignature.Text;
                    user.address = txtAddress.Text;
                    user.whatsapp = txtWhatsapp.Text;
                    string key = "";
                    if (logic.regMode == "1")
                    {
                        key = logic.machine_id;
                    }
                    else
                    {
                        key = bl.getLicenseKey();
                    }
                    user.license_key = key;
                    // The images default to empty strings and are replaced with the base64 of each
                    // file present in the Profile folder.
                    user.logo = "";
                    user.dlogo = "";
                    user.hlogo = "";

                    String targetPath = System.IO.Path.Combine(logic.dataPath + "/Profile");


                    if (System.IO.File.Exists(targetPath + "/digilogo.jpg"))
                    {
                        user.dlogo = Convert.ToBase64String(System.IO.File.ReadAllBytes(targetPath + "/digilogo.jpg")); ;
                    }
                    if (System.IO.File.Exists(targetPath + "/logo.jpg"))
                    {
                        user.logo = Convert.ToBase64String(System.IO.File.ReadAllBytes(targetPath + "/logo.jpg")); ;
                    }
                    if (System.IO.File.Exists(targetPath + "/headerlogo.jpg"))
                    {
                        user.hlogo = Convert.ToBase64String(System.IO.File.ReadAllBytes(targetPath + "/headerlogo.jpg")); ;
                    }

                    // The whole profile, images included, is posted as one JSON body, and any
                    // non-empty reply text is shown to the user as is.
                    string json2 = JsonConvert.SerializeObject(user);
                    string receivedJsonData = await urlClass.postURLMIS("https://profile-service.example/ptdata/insuremax_add.php", json2);
                    if (!string.IsNullOrEmpty(receivedJsonData))
                    {
                        logic.msg(this, receivedJsonData, false);
                    }

                }
                catch
                {

                }
                loading.Hide();
            }
            catch (Exception ex)
            {
                // ex.Message is shown directly followed by the fixed error text.
                loading?.Hide();
                logic.msg(this, ex.Message + "Error: Unable to save profile details!", false);
            }
        }
    }
}
