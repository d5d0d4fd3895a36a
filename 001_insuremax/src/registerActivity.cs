/*
 * Drives the licence registration screen: it shows the current and struck-through old price, then
 * sends the user to buying, online, SMS, PIN or OTP registration, or asks the licence server to
 * move ("format") an existing licence onto this device. Network and licence calls run on
 * background threads through the shared static `bl` object, with `logic.upc` choosing the licence
 * code, and results return to the UI through RunOnUiThread. Each successful path runs
 * restoreProfile to pull the user's saved profile, then closes this screen and MainActivity.act1
 * and restarts SplashActivity with ClearTop so the app reloads under the new licence.
 */
using System;
using System.IO;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Widget;
using Android.Support;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android;
using Android.Util;
using Android.Views;
using PrileTo;
using Newtonsoft.Json;
using Debug = System.Diagnostics.Debug;
using File = System.IO.File;
using Math = System.Math;

namespace insuremax
{
    [Activity(Label = "Register / Licence",
              Theme                = "@style/Theme.DesignPT",
              ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              MainLauncher         = false, Icon = "@drawable/logo")]
    public class registerActivity : AppCompatActivity
    {
        /// <summary>
        /// Set in OnCreate so other code can reach the live registration screen through this
        /// static.
        /// </summary>
        public static Activity regAct = null;
        /// <summary>
        /// Shared licence client used by every registration path; mobileFormat replaces it with a
        /// new instance before each format request, so anything holding the old reference keeps its
        /// state.
        /// </summary>
        public static ZalroviaRegistrationMobile bl = new ZalroviaRegistrationMobile();
        /// <summary>
        /// Lets a profile reply with missing fields or extra members deserialize without throwing;
        /// absent fields stay null.
        /// </summary>
        private static JsonSerializerSettings settings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling. Ignore };

        protected override void OnCreate(Bundle bundle)
        {
            // The layout must be set before the FindViewById calls below, or they return null.
            base.OnCreate(bundle);   
            SetContentView(Resource.Layout.register);
            regAct = this;
            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // Shows the toolbar's back arrow, handled in OnOptionsItemSelected.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            Button btnBuy              = FindViewById<Button>(Resource.Id.btnBuy);
            Button btnRegisterOnline   = FindViewById<Button>(Resource.Id.btnRegisterOnline);
            Button btnRegisterSMS      = FindViewById<Button>(Resource.Id.btnRegisterSMS);
            Button btnReRegister       = FindViewById<Button>(Resource.Id.btnReRegister);
            Button btnReRegisterPin    = FindViewById<Button>(Resource.Id.btnReRegisterPin);
            Button btnHowToRegister    = FindViewById<Button>(Resource.Id.btnHowToRegister);
            txtPrice                   = FindViewById<TextView>(Resource.Id.txt_price);
            txtPriceOld                = FindViewById<TextView>(Resource.Id.txt_price_old);
            // Setting PaintFlags directly replaces any other paint flags on this view with
            // strike-through alone.
            txtPriceOld.PaintFlags     = Android.Graphics.PaintFlags.StrikeThruText;
            txtText                    = FindViewById<TextView>(Resource.Id.txt_text);

            btnBuy.Click             += btnBuy_Click;
            btnRegisterOnline.Click  += btnRegisterOnline_Click;
            btnRegisterSMS.Click     += btnRegisterSMS_Click;
            btnReRegister.Click      += btnReRegister_Click;
            btnReRegisterPin.Click   += btnReRegisterPin_Click;
            btnHowToRegister.Click   += btnHowToRegister_Click;

            // loadPrice runs before checkAndroid13, so both may show a progress dialog at the same
            // time.
            loadPrice();
            checkAndroid13();
        }

        /// <summary>
        /// Runs only on API level 30 or higher and only when the companion package is installed; it
        /// tries automatic registration, and on failure points `logic.upc` at the "BLISM" code and
        /// refreshes the registration state for it.
        /// </summary>
        private void checkAndroid13()
        {
            if (logic.isAppInstalled(this, "com.zalrovia.combo") && (int)Build.VERSION.SdkInt>29)
            {
                ProgressDialog pbarr = ProgressDialog.Show(this, "", string.Format("Please wait checking license..."), true);
                var t = new Thread(() => {
                    // Blocking server call, which is why it runs on a worker thread rather than
                    // the UI thread.
                    if (bl.autoRegister())
                    {
                        restoreProfile(this);
                        RunOnUiThread(() => { 
                            logic.msg(this, "Your " + logic.prodName + " copy has been registered successfully!"); 
                        });
                        Finish();
                        if(MainActivity.act1!=null)
                        {
                            MainActivity.act1.Finish();
                        }
                        Intent intent = new Intent(this, typeof(SplashActivity));
                        intent.SetFlags(ActivityFlags.ClearTop);
                        StartActivity(intent);
                    }
                    else
                    {
                        logic.upc = "BLISM";
                        bl.checkRegistration(logic.productname, logic.upc, logic.path, logic.machine_id);
                    }
                    // The dialog is hidden on both branches, after success has already finished
                    // this activity.
                    RunOnUiThread(() => { pbarr.Hide(); });
                });
                t.Start();
            }
        }

        /// <summary>
        /// Takes the licence state again with the stored UPC and uses either the machine ID (mode
        /// "1") or the licence key as the lookup key for the profile service; a reply of "Error" is
        /// skipped and any other failure is logged and swallowed, so callers always go on to
        /// restart the app.
        /// </summary>
        public static void restoreProfile(Context c)
        {
            try
            { 
                bl.checkRegistration(logic.productname, bl.getUPC(), logic.path, logic.machine_id);
                
                string key = "";
                if (bl.getMode() == "1")
                {
                    key = logic.machine_id;
                }
                else
                {
                    key = bl.getLicenseKey();
                }
                string profile = urlClass.getMISUrl("https://www.profile-service.example/ptdata/getmnew.php?key=" + key, "");
                // Any reply other than the literal "Error" is treated as JSON; a malformed body
                // throws into the outer catch and nothing further is written.
                if (profile != "Error")
                {
                    Profile s      = JsonConvert.DeserializeObject<Profile>(profile, settings);
                    logic.writeINI("NAME", s.name);
                    logic.writeINI("DESIG", s.designation);
                    logic.writeINI("MOBILE", s.mobile);
                    logic.writeINI("EMAIL", s.email);
                    logic.writeINI("WEBSITE", s.website);
                    logic.writeINI("ADDRESS", s.address);
                    logic.writeINI("WHATSAPP", s.whatsapp);
                    logic.writeINI("FACEBOOK", s.facebook);
                    logic.writeINI("TWITTER", s.twitter);
                    logic.writeINI("YOUTUBE", s.youtube);
                    logic.writeINI("INSTAGRAM", s.instagram);
                    logic.writeINI("WATERMARK", s.watermark);
                    // Each logo has its own empty catch, so bad Base64 in one logo does not stop
                    // the other logo or the signature from being restored.
                    try
                    {
                        if (!String.IsNullOrEmpty(s.logo))
                        {
                            // Path.Combine with one argument returns it unchanged; the path is
                            // built by plain string concatenation.
                            string sdpath = System.IO.Path.Combine(logic.dataPath + "/Profile");
                            string logopath = System.IO.Path.Combine(sdpath + "/logo.jpg");
                            if (!Directory.Exists(sdpath))
                            {
                                Directory.CreateDirectory(sdpath);
                            }
                            if (File.Exists(logopath))
                            {
                                File.Delete(logopath);
                            }
                            // The logo is written as a file and also kept as Base64 in preferences
                            // under "LOGO".
                            File.WriteAllBytes(logopath, Convert.FromBase64String(s.logo));
                            logic.writePrefString(c, "LOGO", s.logo);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (!String.IsNullOrEmpty(s.hlogo))
                        {
                            string sdpath = System.IO.Path.Combine(logic.dataPath + "/Profile");
                            string logopath = System.IO.Path.Combine(sdpath + "/hlogo.jpg");
                            if (!Directory.Exists(sdpath))
                            {
                                Directory.CreateDirectory(sdpath);
                            }
                            if (File.Exists(logopath))
                            {
                                File.Delete(logopath);
                            }
                            File.WriteAllBytes(logopath, Convert.FromBase64String(s.hlogo));
                            logic.writePrefString(c, "HLOGO", s.hlogo);
                        }
                    }
                    catch
                    {

                    }
                    // The signature is written to disk first and then read back, so
                    // logic.signature reflects what was actually stored.
                    logic.writeSignature(s.signature, "profile.dll");
                    logic.signature = logic.readSignature();
                }
            }
            catch (Exception e)
            { 
                Debug.WriteLine(e.Message+e.StackTrace);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the toolbar back arrow enabled in OnCreate; the base call still runs after
            // Finish.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Clears the stored CID and machine ID before anything else, then, only when online,
        /// fetches the price list on a worker thread.
        /// </summary>
        void loadPrice()
        {
            try
            {
                logic.writeINI("CID", "");
                logic.setMachineID(this, "");
            }
            catch { }
            if (logic.isConnected())
            {
                string price = string.Empty;
                ProgressDialog pbar = ProgressDialog.Show(this, "", string.Format("loading..."), true);
                var t = new Thread(() => {
                    try
                    {
                        // Expected reply shape is "old~new|x~renewal": for "500~399|0~299" the old
                        // price shows as "(500)" struck through, the price as 399, and the renewal
                        // as 299 per year; a missing part or non-numeric value throws into the
                        // catch, which only hides the dialog.
                        string[] url = urlClass.getMISUrl("https://payment.vendor.example/index.php?route=sale/api&r=np&upc=" + logic.upc, "").Split('|');
                        string[] p = url[0].Split('~');
                        RunOnUiThread(() => { txtPriceOld.Text = "("+logic.toCurrency(Convert.ToDouble(p[0]))+")"; });
                        RunOnUiThread(() => { txtPrice.Text    = logic.toCurrency(Convert.ToDouble(p[1]));  });
                        string[] rp = url[1].Split('~');
                        RunOnUiThread(() => { txtText.Text = logic.prodName + " is a subcription based product. Subcription price after 1 year will be " + logic.toCurrency(Convert.ToDouble(rp[1])) + " per year."; });
                        RunOnUiThread(() => { pbar.Hide(); });
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                        RunOnUiThread(() => { pbar.Hide(); });
                    }
                });
                t.Start();
            }
            else
            {
                logic.msg(this, "Please connect to Internet first!");
            }
        }

        /// <summary>
        /// Buying needs a connection because activity_buy is opened in "new" mode.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (logic.isConnected())
            {
                Intent intent = new Intent(this, typeof(activity_buy));
                intent.PutExtra("mode", "new");
                StartActivity(intent);
            }
            else
            {
                logic.msg(this, "please connect to Internet first.");
            }
        }

        private void btnReRegisterPin_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(activity_register_pin));
            StartActivity(intent);
        }

        private void btnHowToRegister_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On API level 30 or higher the user picks which of three licence codes to transfer, and
        /// each choice sets `logic.upc` before mobileFormat reads it; on older versions the current
        /// `logic.upc` is used unchanged.
        /// </summary>
        private void btnReRegister_Click(object sender, EventArgs e)
        {
            if ((int)Build.VERSION.SdkInt > 29)
            {
                new Android.Support.V7.App.AlertDialog.Builder(this)
                .SetPositiveButton(logic.prodName, (s, a) => {
                    logic.upc = "BLISM";
                    mobileFormat();
                }).SetNeutralButton("Vendor COMBO", (s, a) => {
                    logic.upc = "COMBO";
                    mobileFormat();
                }).SetNegativeButton("Vendor Smart COMBO", (s, a) => {
                    logic.upc = "SCOMB";
                    mobileFormat();
                }).SetMessage("Please select for which license you would like to make format request. Do not select Smart COMBO or COMBO if you dont have a valid license for them.").SetTitle("Select Product").Show();
            }
            else
            {
                mobileFormat();
            }
        }

        /// <summary>
        /// Sends a transfer request for the licence code in `logic.upc`: a trimmed reply of "true"
        /// restores the profile and restarts the app, while any other reply is shown as a message
        /// and the OTP registration screen opens.
        /// </summary>
        void mobileFormat()
        {
            ProgressDialog pbarr = ProgressDialog.Show(this, "", string.Format("Please wait checking license..."), true);
            var t = new Thread(() => {
                // A fresh client keeps no state from earlier requests before checkRegistration
                // loads the state for the chosen code.
                bl = new ZalroviaRegistrationMobile();
                bl.checkRegistration(logic.productname, logic.upc, logic.path, logic.machine_id);
                string resp = bl.mobileFormatRequest();
                if (resp.Trim() == "true")
                {
                    restoreProfile(this);
                    RunOnUiThread(() => {
                        logic.msg(this, "Your " + logic.productname + " copy has been registered successfully!");
                    });
                    Finish();
                    if (MainActivity.act1 != null)
                    {
                        MainActivity.act1.Finish();
                    }
                    Intent intent = new Intent(this, typeof(SplashActivity));
                    intent.SetFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                }
                else
                {
                    // The server's reply text is shown as-is as the failure reason.
                    RunOnUiThread(() => { logic.msg(this, resp); });
                    Intent intent = new Intent(this, typeof(activity_register_otp));
                    StartActivity(intent);
                }
                RunOnUiThread(() => { pbarr.Hide(); });
            });
            t.Start();
        }

        /// <summary>
        /// Works only on API level 30 or higher; `check` makes only the first call show the dialog,
        /// and a failed first attempt sets it and retries once with "SCOMB"; whenever `registered`
        /// is still false afterwards, a trial request with "COMBO" follows.
        /// </summary>
        void FormatRequest(string upc)
        { 
            if((int)Build.VERSION.SdkInt > 29)
            {
                if (!check)
                {
                    pbar = ProgressDialog.Show(this, "", string.Format("Please wait checking license..."), true);
                }
                var t = new Thread(() => {
                    if (bl.FormatRequest(upc, logic.pathcombo).Trim() == "true")
                    {
                        restoreProfile(this);
                        RunOnUiThread(() => {
                            logic.msg(this, "Your " + logic.productname + " copy has been registered successfully!");
                        });
                        Finish();
                        if (MainActivity.act1 != null)
                        {
                            MainActivity.act1.Finish();
                        }
                        // Only this method sets `registered`; FormatRequestTrial never does.
                        registered = true;
                        Intent intent = new Intent(this, typeof(SplashActivity));
                        intent.SetFlags(ActivityFlags.ClearTop);
                        StartActivity(intent);
                    }
                    else
                    {
                        if (!check)
                        {
                            check = true;
                            FormatRequest("SCOMB");
                        }
                    }
                    // This check runs on every pass, including the nested retry, so a failed pass
                    // goes on to the trial request.
                    if (!registered)
                    {
                        FormatRequestTrial("COMBO");
                    }
                    // All passes hide the same `pbar` field, the one the first call created.
                    RunOnUiThread(() => { pbar.Hide(); });
                });
                t.Start();
            }
        }

        /// <summary>
        /// Same flow as FormatRequest using the trial request, further gated on a connection and
        /// the companion package; `check` again allows one retry with "SCOMB" and keeps a second
        /// dialog from opening.
        /// </summary>
        void FormatRequestTrial(string upc)
        {
            if(logic.isConnected() && (int)Build.VERSION.SdkInt > 29 && logic.isAppInstalled(this,"com.zalrovia.combo"))
            {
                if (!check)
                {
                    pbar = ProgressDialog.Show(this, "", string.Format("Please wait checking license..."), true);
                }
                var t = new Thread(() => {
                    if (bl.FormatRequestTrial(upc, logic.pathcombo).Trim() == "true")
                    {
                        restoreProfile(this);
                        RunOnUiThread(() => {
                            logic.msg(this, "Your " + logic.productname + " copy has been registered successfully!");
                        });
                        Finish();
                        if (MainActivity.act1 != null)
                        {
                            MainActivity.act1.Finish();
                        }
                        Intent intent = new Intent(this, typeof(SplashActivity));
                        intent.SetFlags(ActivityFlags.ClearTop);
                        StartActivity(intent);
                    }
                    else
                    {
                        if (!check)
                        {
                            check = true;
                            FormatRequestTrial("SCOMB");
                        }
                    }
                    RunOnUiThread(() => { pbar.Hide(); });
                });
                t.Start();
            }
        }

        private void btnRegisterSMS_Click(object sender, EventArgs eventArgs)
        {
            // The SIM check result is also stored in `logic.hasSim`; only a SIM in the Ready state
            // counts, so a locked or absent SIM blocks SMS registration.
            logic.hasSim = ((TelephonyManager)GetSystemService(TelephonyService)).SimState == SimState.Ready;
            if(logic.hasSim)
            {
                Intent intent = new Intent(this, typeof(registerSMS));
                StartActivity(intent);
            }
            else
            {
                logic.msg(this, "No Phone Network Detected in this Device!");
            }
        }

        private void btnRegisterOnline_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(frmRegActivity));
            StartActivity(intent);
        }
        /// <summary>
        /// What a registration screen does once the licence server registered this copy: the toast,
        /// then the splash starts again under the new licence.
        /// </summary>
        public static void showRegistered(Activity a)
        {
            // Posting the toast to the UI thread lets this be called from a worker thread.
            a.RunOnUiThread(() => {
                logic.msg(a, "Your " + logic.productname + " copy has been registered successfully!");
            });
            a.Finish();
            // MainActivity.act1 is finished too, so once the splash restarts it cannot be returned
            // to by going back.
            if (MainActivity.act1 != null)
            {
                MainActivity.act1.Finish();
            }
            Intent intent = new Intent(a, typeof(SplashActivity));
            intent.SetFlags(ActivityFlags.ClearTop);
            a.StartActivity(intent);
        }

        private TextView txtPrice;
        private TextView txtPriceOld;
        private TextView txtText;
        /// <summary>
        /// Guards the retry in FormatRequest and FormatRequestTrial: false means the first attempt,
        /// which shows the dialog; it is never reset to false, so later requests on this screen
        /// skip both the dialog and the retry.
        /// </summary>
        private bool check;
        /// <summary>
        /// Set only after a successful FormatRequest; while false, FormatRequest moves on to the
        /// trial request.
        /// </summary>
        bool registered;
        /// <summary>
        /// Shared by FormatRequest and FormatRequestTrial so retries hide the dialog the first call
        /// opened; loadPrice and the other methods use their own local dialogs.
        /// </summary>
        ProgressDialog pbar;
    }
}
