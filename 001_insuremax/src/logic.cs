/*
 * Static helper class that holds process-wide app state and the shared utilities behind it:
 * storage paths, preference access, notifications, WhatsApp and PDF intents, gallery saving, daily
 * poster and offer checks, content-version sync and registration parsing. setPath must run first,
 * because writeFile, readFile, the logo lookups and the font and signature helpers build file
 * names from path, importpath and dataPath. db must be assigned before any preference or INI call.
 * Content sync runs as a chain: getUpdatesOnline writes nversion.txt, getMainCategories reads it,
 * updateApp seeds version.txt, getIntimations compares the two, and updateVersions records a
 * finished download.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Android.Support.Design.Widget;
using Firebase.Iid;
using Firebase.Messaging;
using Newtonsoft.Json;
using PrileTo;

namespace insuremax
{
    /// <summary>
    /// Every member is static, so each field is a single value shared by all callers and threads,
    /// and nothing in this class takes a lock around it.
    /// </summary>
    public static class logic
    {
        public static HttpWebRequest postReq;
        public static double version = 0;
        public static string versionName;
        public static double dbVersion = 0;
        /// <summary>
        /// upc is overwritten with "BLISM" every time setPath runs.
        /// </summary>
        public static string upc;
        /// <summary>
        /// path is the app's root folder and ends with a slash, because CopyFont, setIcon,
        /// writeSignature and readSignature append bare file names to it. setPath assigns it.
        /// </summary>
        public static string path;
        /// <summary>
        /// Set by setPath to the companion app's folder: a fixed external-storage path, or on SDK
        /// above 29 a path derived from this app's media directory.
        /// </summary>
        public static string pathBMA;
        public static string importpath;
        public static string sharePath;
        /// <summary>
        /// dataPath ends in "/" and is path + ".data/" on SDK above 29, otherwise path + "data/".
        /// The Profile logo lookups append "Profile/" to it.
        /// </summary>
        public static string dataPath;
        public static string pathcombo;
        public static string packageApp = "com.bma.bdm";
        /// <summary>
        /// A read-only alias, so assigning prodName changes productname as well.
        /// </summary>
        public static string productname => prodName;
        public static bool downloadFull = false;
        public static string prodName = "ZALROVIA InsureMax";
        public static CookieContainer logincookie = new CookieContainer();
        public static bool isRegistered = false;
        public static bool showAlert = true;
        public static string registration_mode;
        public static string end_date;
        public static string lastrun_date;
        public static string license_key;
        public static string machine_id;
        public static string old_machine_id;
        public static string android_id;
        public static string upcOld;
        public static string pname;
        public static bool hasBMA = false;
        public static List<string> plan_number;
        public static List<string> plan_name;
        public static string payMode;
        /// <summary>
        /// Backing store for every preference and INI call in this class. The pref wrappers swallow
        /// failures such as a null db, but readINI and writeINI let them propagate.
        /// </summary>
        public static DatabaseNew db;
        public static Database bdb;
        public static string regMode = "0";
        public static bool loadExternal = false;

        public static string hintText = string.Empty;
        public static string licNewURL = "https://ebiz.licindia.in/";
        public static string licURL = "https://customer.onlinelic.in/";
        public static string serviceURL = "https://media.example/ptnew?token=123&key=";

        public static List<string> posterImages = new List<string>();
        /// <summary>
        /// A static initializer, so the date in this URL is fixed the first time the class is used
        /// and does not change after midnight while the process lives. setPosterImages fills a
        /// separate list from the current date.
        /// </summary>
        public static string posterImage = "https://media.example/insuremax/poster/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + ".jpg";
        public static List<string> posterVideos = new List<string>();
        public static string posterVideo = "https://media.example/insuremax/video/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + ".mp4";

        public static string request = string.Empty;
        public static string requestname = string.Empty;

        public static string iniFile = "/BLISM.ini";
        public static string dataFolder = "BLISSMA/";

        public static string regSMSNumber1 = "9000000000";

        public static string signature = "";

        public static int noofpages = 1;

        public static int tablecounter = 0;

        public static string modePortal = "agent";

        public static bool checkReg = false;
        public static bool hasSim = false;

        public static bool checkLogo = true;
        public static bool fromGreeting = false;
        public static bool fromNewGreeting = false;
        public static bool fromCert = false;
        public static Bitmap croppedBitmap = null;
        public static string name = "";
        public static string mobile = "";
        public static string email = "";
        /// <summary>
        /// availableUpdates, oldVersions and newVersions are indexed by the same position in
        /// updateVersion. newVersions is filled by getUpdates.
        /// </summary>
        public static List<bool> availableUpdates = new List<bool>();
        public static string[] oldVersions = null;
        public static string[] newVersions = null;
        public static List<mainCategories> mCats = new List<mainCategories>();
        /// <summary>
        /// Rebuilt by getIntimations with one entry per server category, flagging whether that
        /// category needs a download.
        /// </summary>
        public static List<updateList> update = new List<updateList>();
        public static List<clientList> smsClient = new List<clientList>();
        public static bool useService = false;
        public static bool renewal = false;
        public static string renewalText = "";
        public static bool isTrail = false;
        public static bool hasSMSPermission = false;
        public static bool hasReadPermission = false;
        /// <summary>
        /// Each table holds exactly ten drawable ids, so valid indexes run from 0 to 9.
        /// </summary>
        public static int[] certImages = new int[] { Resource.Drawable.cert1, Resource.Drawable.cert2, Resource.Drawable.cert3, Resource.Drawable.cert4, Resource.Drawable.cert5, Resource.Drawable.cert6, Resource.Drawable.cert7, Resource.Drawable.cert8, Resource.Drawable.cert9, Resource.Drawable.cert10 };
        public static int[] invitationImages = new int[] { Resource.Drawable.invitation1, Resource.Drawable.invitation2, Resource.Drawable.invitation3, Resource.Drawable.invitation4, Resource.Drawable.invitation5, Resource.Drawable.invitation6, Resource.Drawable.invitation7, Resource.Drawable.invitation8, Resource.Drawable.invitation9, Resource.Drawable.invitation10 };
        /// <summary>
        /// Drops nulls and ignores unknown JSON members, so the offer JSON may carry extra or
        /// missing fields without failing. In this class only UpgradeOffer uses it.
        /// </summary>
        private static JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };

        /// <summary>
        /// Does nothing when the file does not exist. ispdf false sends the same intent with the
        /// Excel MIME type instead of PDF. A call with only two arguments binds to the
        /// two-parameter overload further down, because C# prefers the candidate that needs no
        /// default arguments.
        /// </summary>
        public static void OpenPdfFile(Context c, string filename, bool ispdf = true)
        {
            Java.IO.File file = new Java.IO.File(filename);
            if (file.Exists())
                try
                {
                    if (ispdf)
                    {
                        Intent i = new Intent(Intent.ActionView);
                        i.SetDataAndType(fileProvider.GetFileUri(c, filename), "application/pdf");
                        // The read grant lets the receiving viewer open the URI returned by
                        // fileProvider without needing storage permission of its own.
                        i.AddFlags(ActivityFlags.GrantReadUriPermission);
                        c.StartActivity(i);
                    }
                    else
                    {
                        Intent i = new Intent(Intent.ActionView);
                        i.SetDataAndType(fileProvider.GetFileUri(c, filename), "application/vnd.ms-excel");
                        i.AddFlags(ActivityFlags.GrantReadUriPermission);
                        c.StartActivity(i);
                    }
                }
                catch (ActivityNotFoundException e)
                {
                    logic.msg(c, "No Apps available to open PDF file.");
                }
        }
        /// <summary>
        /// Opens a WhatsApp chat link for the number with text prefilled. business selects the
        /// WhatsApp Business package instead of the regular one.
        /// </summary>
        public static void sendWhatsapp(Context context, string mobile, bool business = false, string text = "")
        {
            try
            {

                // For mobile "01234567890" and text "hi there", cleanMobile gives "+911234567890"
                // and UrlEncode gives "hi+there", so the link ends in
                // "phone=+911234567890&text=hi+there".
                string tosend = "https://api.whatsapp.com/send?phone=" + cleanMobile(mobile) + "&text=" + HttpUtility.UrlEncode(text);
                Intent whatsappIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(tosend));
                string package = "com.whatsapp";
                if (business)
                {
                    package = "com.whatsapp.w4b";
                }
                // When the package is missing, the toast is shown but the intent still starts
                // without a package, so any app that handles the https link, such as a browser,
                // can open it.
                if (logic.isAppInstalled(context, package))
                {
                    whatsappIntent.SetPackage(package);
                }
                else
                {
                    msg(context, "Whatsapp not found");
                }
                // NewTask is needed because the context may not be an Activity, and Android
                // refuses to start an activity from a non-Activity context without this flag.
                whatsappIntent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(whatsappIntent);
            }
            catch (System.Exception)
            {
                msg(context, "Whatsapp not found");
            }
        }

        /// <summary>
        /// Keeps the last ten characters and prefixes "+91". "01234567890" has 11 characters and
        /// becomes "1234567890", giving "+911234567890". Shorter input is prefixed unchanged, for
        /// example "12345" gives "+9112345". Null or empty input comes back as is.
        /// </summary>
        public static string cleanMobile(string mobile)
        {
            if (!string.IsNullOrEmpty(mobile))
            {
                mobile = mobile.Trim();

                if (mobile.Length > 10)
                {
                    mobile = mobile.Substring(mobile.Length - 10, 10);
                    return "+91" + mobile;
                } 
                else
                {
                    return "+91" + mobile;
                }
            }
            else
            {
                return mobile;
            }
        }
        /// <summary>
        /// The four pref wrappers ignore their Context and delegate to db. Any failure is
        /// swallowed: writes are lost silently, and reads return an empty string or false, which
        /// callers cannot tell apart from a stored empty or false value.
        /// </summary>
        public static void writePrefString(Context c, string key, string value)
        {
            try
            {
                db.writePrefString(key, value);
            }
            catch { }
        }
        public static string readPrefString(Context c, string key)
        {
            try
            {
                return db.readPrefString(key);
            }
            catch
            {
                return string.Empty;
            }
        }
        public static void writePrefBool(Context c, string key, bool value)
        {
            try
            {
                db.writePrefBool(key, value);
            }
            catch { }
        }
        public static bool readPrefBool(Context c, string key)
        {
            try
            {
                return db.readPrefBool(key);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Shows or cancels a notification by id. Because the id defaults to 11000, repeated calls
        /// replace the same notification rather than stacking new ones.
        /// </summary>
        public static void updateNotification(string text, Android.Content.Context c, int id = 11000, bool cancel = false)
        {
            if (!cancel)
            {
                // API 26 and later go through NotificationHelper. Older versions build the
                // notification directly below with the app icon, and it can be swiped away.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    NotificationHelper notificationHelper = new NotificationHelper(c);
                    Android.App.Notification.Builder nb = notificationHelper.GetNotification1(prodName, text);
                    notificationHelper.Notify(id, nb);
                }
                else
                {
                    var notification = new Notification.Builder(c)
 .SetContentTitle(logic.prodName)
 .SetContentText(text)
 .SetOnlyAlertOnce(true)
 .SetSmallIcon(Resource.Drawable.favicon)
 .SetOngoing(false)
 .Build();

                    var notificationManager =
                        (NotificationManager)c.GetSystemService(Context.NotificationService);

                    notificationManager.Notify(id, notification);
                }
            }
            else
            {
                // With cancel set, text is ignored and only the notification with this id is
                // removed.
                var notificationManager =
(NotificationManager)c.GetSystemService(Context.NotificationService);
                notificationManager.Cancel(id);
            }
        }
        /// <summary>
        /// The icon.txt file under path acts as a flag: when it is absent SplashActivity is
        /// enabled, when present it is disabled. DontKillApp keeps the running process alive during
        /// the switch. path must already be set.
        /// </summary>
        public static void setIcon(Context c)
        {
            if (!File.Exists(path + "icon.txt"))
            {
                var pm = c.PackageManager;
                var cname = new ComponentName(c, Java.Lang.Class.FromType(typeof(SplashActivity)).Name);
                pm.SetComponentEnabledSetting(cname, ComponentEnabledState.Enabled, ComponentEnableOption.DontKillApp);
            }
            else
            {
                var pm = c.PackageManager;
                var cname = new ComponentName(c, Java.Lang.Class.FromType(typeof(SplashActivity)).Name);
                pm.SetComponentEnabledSetting(cname, ComponentEnabledState.Disabled, ComponentEnableOption.DontKillApp);
            }
        }

        /// <summary>
        /// Replaces the list with five URLs for today's date: the base name plus suffixes _1 to _4.
        /// The literal "{lang}" segment is not filled in by this method.
        /// </summary>
        public static void setPosterImages()
        {
            posterImages = new List<string>();
            posterImages.Add("https://media.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + ".jpg");
            posterImages.Add("https://media.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_1.jpg");
            posterImages.Add("https://media.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_2.jpg");
            posterImages.Add("https://media.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_3.jpg");
            posterImages.Add("https://media.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_4.jpg");
        }

        /// <summary>
        /// Same pattern as the images, without a language segment: five mp4 URLs for today's date.
        /// </summary>
        public static void setPosterVideos()
        {
            posterVideos = new List<string>();
            posterVideos.Add("https://media.example/insuremax/video/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + ".mp4");
            posterVideos.Add("https://media.example/insuremax/video/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_1.mp4");
            posterVideos.Add("https://media.example/insuremax/video/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_2.mp4");
            posterVideos.Add("https://media.example/insuremax/video/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_3.mp4");
            posterVideos.Add("https://media.example/insuremax/video/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_4.mp4");
        }

        /// <summary>
        /// Returns false for every input and ignores both arguments.
        /// </summary>
        public static bool isAccessibilityOn(Context context, Type cls)
        {
            return false;
        }

        /// <summary>
        /// Copies a local video into the public "Insuremax Videos" folder, creating it if needed,
        /// and then asks the media scanner to index the copy twice, once by broadcast and once
        /// through MediaScannerConnection. The whole file is read into memory first, and every
        /// error is swallowed.
        /// </summary>
        public static void saveVideoToGallery(string url, Context context)
        {
            try
            {
                byte[] data = File.ReadAllBytes(url);
                var path = Android.OS.Environment.GetExternalStoragePublicDirectory("Insuremax Videos");
                if (!Directory.Exists(path.Path))
                {
                    Directory.CreateDirectory(path.Path);
                }
                string destinationPath = System.IO.Path.Combine(path.ToString(), System.IO.Path.GetFileName(url));
                File.WriteAllBytes(destinationPath, data);
                Intent intent = new Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
                intent.SetData(Android.Net.Uri.FromFile(new Java.IO.File(destinationPath)));
                context.SendBroadcast(intent);
                var myFile = new Java.IO.File(destinationPath);
                MediaScannerConnection.ScanFile(context, new string[] { destinationPath }, new string[] { System.IO.Path.GetFileName(destinationPath) }, null);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Inserts the decoded image through MediaStore.InsertImage, then adds a second row whose
        /// Data column points at the original file. A failure of that second insert is ignored and
        /// true is still returned. An undecodable file gives a null bitmap, and the Dispose call
        /// then throws, so the result is false.
        /// </summary>
        public static bool SaveToTheGallery(string filePath, Context context)
        {
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                options.InMutable = true;
                var bitmap = BitmapFactory.DecodeFile(filePath, options);
                var newPath = MediaStore.Images.Media.InsertImage(context.ContentResolver, bitmap, "ZALROVIA InsureMax", "ZALROVIA InsureMax");
                bitmap.Dispose();
                ContentValues values = new ContentValues();
                values.Put(MediaStore.Images.Media.InterfaceConsts.DateTaken, Java.Lang.JavaSystem.CurrentTimeMillis());
                values.Put(MediaStore.Images.Media.InterfaceConsts.MimeType, "image/jpeg");
                values.Put(MediaStore.Images.Media.InterfaceConsts.Data, filePath);
                try
                {
                context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
                }
                catch
                {

                }
                return true;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message + ex.StackTrace;
                return false;
            }
        }
        /// <summary>
        /// Runs on the thread pool. A pass keeps only characters in A–Z, a–z, 0–9, '+', '/' and
        /// '=', then turns each group of four characters into up to three characters using
        /// base64-style bit packing.
        /// </summary>
        public static Task<string> decodeStr(string str)
        {
            return Task.Run(() =>
            {
                short enc1, enc2, enc3;
                string res = "";
                string _keyStr = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
                // The loop is bounded by the key length, but after the first pass res holds the
                // reversed text, so the second pass returns. The input is therefore decoded,
                // reversed and decoded again. If a pass produces empty text, res stays empty, the
                // loop continues, and the result is empty.
                for (int i = 0; i < _keyStr.Length; i++)
                {
                    string input = Regex.Replace(str, "[^A-Za-z0-9+/=]", "",
                           RegexOptions.Singleline);

                    int indexi = 0;
                    List<string> l = new List<string>();
                    while (indexi < input.Length)
                    {
                        // v, f, z and l00 are the four positions of one group, and indexi jumps
                        // ahead by four. Positions past the end throw, and the catch blocks turn
                        // them into 0. '+', '/' and '=' survive the regex but are not in _keyStr,
                        // so IndexOf gives -1 for them.
                        var v = indexi++;
                        var f = v + 1;
                        try
                        {
                            enc1 = (short)_keyStr.IndexOf(input[f]);
                        }
                        catch (System.Exception ex)
                        {
                            enc1 = 0;
                        }
                        var o = _keyStr.IndexOf(input[v]);

                        var z = f + 1;
                        try
                        {
                            enc2 = (short)_keyStr.IndexOf(input[z]);
                        }
                        catch (System.Exception ex)
                        {
                            enc2 = 0;
                        }
                        var l00 = z + 1;
                        indexi = l00 + 1;
                        try
                        {
                            enc3 = (short)_keyStr.IndexOf(input[l00]);
                        }
                        catch (System.Exception ex)
                        {
                            enc3 = 0;
                        }
                        // Four 6-bit indices become three 8-bit values. For "TWFu", the indices
                        // are 19, 22, 5 and 46: x = 19<<2 | 22>>4 = 77 'M', xy = 6<<4 | 5>>2 = 97
                        // 'a', xyz = 1<<6 | 46 = 110 'n'.
                        var x = (short)(((short)o << 2) | (enc1 >> 4));
                        var xy = (short)(((enc1 & 15) << 4) | (enc2 >> 2));
                        var xyz = (short)(((enc2 & 3) << 6) | enc3);

                        // A zero result is dropped rather than emitted as a NUL character. xy and
                        // xyz are also dropped when negative.
                        if (x != 0)
                        {
                            l.Add(System.Convert.ToString((char)x));
                        }

                        if (xy > 0 && enc2 != 64)
                            l.Add(System.Convert.ToString((char)xy));
                        if (xyz > 0 && enc3 != 64)
                            l.Add(System.Convert.ToString((char)xyz));
                    }
                    string intermediate = string.Join("", l);
                    l.Clear();
                    if (!res.Equals(""))
                        return intermediate;

                    Java.Lang.StringBuffer sbr = new Java.Lang.StringBuffer(intermediate);
                    string d = sbr.Reverse().ToString();
                    str = d;
                    res = d;
                }
                return res;
            });
        }
        /// <summary>
        /// Copies the named asset font into path once. An existing file is never overwritten, and
        /// copy errors are ignored, which can leave a partly written file behind.
        /// </summary>
        public static void CopyFont(Context c, string fontname = "arial.ttf")
        {
            string path = logic.path + fontname;
            if (!File.Exists(path))
            {
                try
                {
                    using (var stream = c.Assets.Open(fontname))
                    using (var file = File.Create(path))
                        stream.CopyTo(file);
                }
                catch (System.Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Two-argument form: the PDF-only variant of the overload above.
        /// </summary>
        public static void OpenPdfFile(Context c, string filename)
        {
            Java.IO.File file = new Java.IO.File(filename);
            if (file.Exists())
                try
                {
                    Intent i = new Intent(Intent.ActionView);
                    i.SetDataAndType(fileProvider.GetFileUri(c, filename), "application/pdf");
                    i.AddFlags(ActivityFlags.GrantReadUriPermission);
                    c.StartActivity(i);
                }
                catch (ActivityNotFoundException e)
                {
                    logic.msg(c, "No Apps available to open PDF file.");
                }
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, as a decimal string. For example, 1.5 seconds
        /// after the epoch gives "1500".
        /// </summary>
        public static string getTimeStamp()
        {
            long timestamp = (long)DateTime.UtcNow.Subtract(new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds;
            string t = timestamp.ToString();
            return t;
        }

        /// <summary>
        /// Caches the thumbnail next to the video as videoPath + ".jpg". Later calls return the
        /// cached file without decoding the video again.
        /// </summary>
        public static string getThumblineImage(Context context, string videoPath)
        {
            string filepath = "";

            try
            {
                filepath = videoPath + ".jpg";

                if (!File.Exists(filepath))
                {
                    Bitmap img = ThumbnailUtils.CreateVideoThumbnail(videoPath, Android.Provider.ThumbnailKind.FullScreenKind);
                    // Without a thumbnail no file is made here, so the catch writes the placeholder.
                    if (img == null) throw new InvalidDataException(videoPath);
                    FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    img.Compress(Bitmap.CompressFormat.Jpeg, 100, fs);
                    fs.Close();
                    img.Dispose();
                }
                return filepath;
            }
            catch
            {
                if (!File.Exists(filepath))
                {
                    BitmapFactory.Options options = new BitmapFactory.Options();
                    options.InMutable = true;
                    Bitmap img = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.video_placeholder, options);
                    filepath = videoPath + ".jpg";
                    FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    img.Compress(Bitmap.CompressFormat.Jpeg, 100, fs);
                    fs.Close();
                    img.Dispose();
                }
                return filepath;
            }
        }

        /// <summary>
        /// The check is by file extension only. For an unknown extension GuessContentTypeFromName
        /// returns null, StartsWith then throws, and the catch returns false.
        /// </summary>
        public static bool isVideo(string url)
        {
            try
            {
                if (URLConnection.GuessContentTypeFromName(url).StartsWith("video"))
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// GetPackageInfo throws NameNotFoundException for an unknown package, which is mapped to
        /// false. Any other exception propagates.
        /// </summary>
        public static bool isAppInstalled(Context context, string packageName)
        {
            PackageManager pm = context.PackageManager;
            bool installed = false;
            try
            {
                pm.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                installed = true;
            }
            catch (PackageManager.NameNotFoundException e)
            {
                installed = false;
            }
            return installed;
        }

        /// <summary>
        /// Registers the Firebase token with the server and subscribes to two broadcast topics. No
        /// channel is created here. The whole method is skipped without Play Services, and all
        /// errors are swallowed.
        /// </summary>
        public static void CreateNotificationChannel(Context c)
        {
            try
            {
                if (IsPlayServicesAvailable(c))
                {
                    // The token is sent only while FCM_TOKEN is empty. If the token is not
                    // available yet, nothing is stored, so the next call tries again. machine_id
                    // must be set beforehand, because it goes into the registration URL.
                    if (string.IsNullOrEmpty(readPrefString(c, "FCM_TOKEN")))
                    {
                        string refreshedToken = FirebaseInstanceId.Instance.Token;
                        if (!string.IsNullOrEmpty(refreshedToken))
                        {
                            writePrefString(c, "FCM_TOKEN", refreshedToken);
                            urlClass.getMISUrl("https://register.example/index.php?route=sale/api/fcmRegister&upc=BLISM&id=" + machine_id + "&fcm=" + refreshedToken);
                        }  
                    }
                    // Topic subscription runs on every call, not only the first.
                    FirebaseMessaging.Instance.SubscribeToTopic("zalrovia_boradcast_all_apps");
                    FirebaseMessaging.Instance.SubscribeToTopic("zalrovia_boradcast_insuremax");
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any result other than Success gives false. The resolvable-error check is called but its
        /// result is not used, so no dialog is shown.
        /// </summary>
        private static bool IsPlayServicesAvailable(Context c)
        {
            int resultCode = Android.Gms.Common.GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(c);
            if (resultCode != Android.Gms.Common.ConnectionResult.Success)
            {
                Android.Gms.Common.GoogleApiAvailability.Instance.IsUserResolvableError(resultCode);
                return false;
            }

            return true;
        }
        public static bool combo = false;
        /// <summary>
        /// Synchronous download. Returns null for an empty URL, a failed download, an empty body,
        /// or bytes that BitmapFactory cannot decode.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    using (var webClient = new WebClient())
                    {
                        var imageBytes = webClient.DownloadData(url);
                        if (imageBytes != null && imageBytes.Length > 0)
                        {
                            imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                        }
                    }
                }
            }
            catch
            {

            }

            return imageBitmap;
        }
        /// <summary>
        /// Cleared by checkPosterAvailable when the offer rules exclude it, and never set back to
        /// true within this class.
        /// </summary>
        public static bool upgradeCombo = true;
        public static bool fromMenu = false;
        public static BLISM offer = new BLISM();
        /// <summary>
        /// When online and the response is non-empty, offer is replaced by the BLISM part of the
        /// downloaded UpgradeOffer. Otherwise the previous offer stays. Malformed JSON throws to
        /// the caller, because there is no try block here.
        /// </summary>
        public static void UpgradeOffer(Context c)
        {
            if (isConnected())
            {
                string offerjson = urlClass.getMISUrl("https://offers.example/offer.txt");

                if (!string.IsNullOrEmpty(offerjson))
                {
                    offer = JsonConvert.DeserializeObject<UpgradeOffer>(offerjson, settings).BLISM;
                }
            }
        }

        /// <summary>
        /// The first two checks can only turn upgradeCombo off. If it is still on, true is returned
        /// without any network call. Otherwise availability means that today's poster image, or
        /// today's video when video is set, downloads as non-null.
        /// </summary>
        public static bool checkPosterAvailable(bool video = false)
        {
            try
            {
                // Both checks read offer, so UpgradeOffer must run first. A default offer with
                // SHOW not equal to "Y" disables the upgrade poster.
                if (offer.SCOMBCHECK == "Y" && logic.upc == "SCOMB")
                {
                    upgradeCombo = false;
                }
                if (offer.SHOW != "Y")
                {
                    upgradeCombo = false;
                }
                if (upgradeCombo)
                {
                    return true;
                }
                string poster = posterImage;
                if (video)
                {
                    // Only this check uses the video URL; posterImage keeps the image URL.
                    poster = posterVideo;
                }
                {
                    if (urlClass.downloadImage(poster) != null) return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when the offer is shown on every run or the user came from the menu.
        /// Otherwise it returns false only when POSTER_DATE equals today, so the poster appears
        /// once per day. A missing or unparsable date gives true.
        /// </summary>
        public static bool showPoster(Context c)
        {
            try
            {
                if (offer.EVERYTIME == "Y" && upgradeCombo)
                {
                    return true;
                }
                if (fromMenu)
                {
                    return true;
                }
                // POSTER_DATE is expected in the same dd-MM-yyyy form that the poster URLs use.
                string date = logic.readPrefString(c, "POSTER_DATE");
                if (!string.IsNullOrEmpty(date))
                {
                    if (DateTime.Today.Date == DateTime.ParseExact(date, "dd'-'MM'-'yyyy",
                                      CultureInfo.InvariantCulture).Date)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// Copies every file and folder under path into newPath, overwriting existing files, after
        /// deleting path + ".data". Both path and newPath are expected to end with a slash so that
        /// the prefix swap lines up.
        /// </summary>
        public static void CopyEntireDirectory(string path, string newPath)
        {
            try
            {
                if (Directory.Exists(path + ".data"))
                {
                    new System.IO.DirectoryInfo(path + ".data").Delete(true);
                }


                // The parallel copy is tried first. Any exception, including one from a single
                // file, abandons it and reruns the whole copy sequentially in the catch,
                // overwriting whatever was already copied.
                Parallel.ForEach<string>(Directory.GetFileSystemEntries(path, "*", System.IO.SearchOption.AllDirectories),
                    (fileName) =>
                    {
                        // Only the leading source prefix is swapped. With path "/a/" and newPath
                        // "/b/", "/a/files/x.txt" becomes "/b/files/x.txt".
                        var newFileName = Regex.Replace(fileName, "^" + Regex.Escape(path), newPath);
                        if (File.Exists(fileName))
                        {
                            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(newFileName));
                            File.Copy(fileName, newFileName, true);
                        }
                        else Directory.CreateDirectory(newFileName);

                    });
            }
            catch
            {
                // In the sequential fallback, exceptions are not caught and reach check11, which
                // turns them into false.
                string sourcePath = path;
                if (Directory.Exists(sourcePath))
                {

                    if (Directory.Exists(path + ".data"))
                    {
                        new System.IO.DirectoryInfo(path + ".data").Delete(true);
                    }

                    string[] fileList = Directory.GetFileSystemEntries(sourcePath, "*", System.IO.SearchOption.AllDirectories);
                    foreach (string fileName in fileList)
                    {
                        var newFileName = Regex.Replace(fileName, "^" + Regex.Escape(sourcePath), newPath);
                        if (File.Exists(fileName))
                        {
                            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(newFileName));
                            File.Copy(fileName, newFileName, true);
                        }
                        else Directory.CreateDirectory(newFileName);
                    }
                }
            }
        }
        /// <summary>
        /// Runs a one-time migration. When the media directory has no ".data" folder yet, the app's
        /// data directory is copied there. It returns false only if the copy throws.
        /// </summary>
        private static bool check11(Context c)
        {
            try
            {

                string extfilespath = c.GetExternalMediaDirs()[0].AbsolutePath + "/";
                if (!Directory.Exists(extfilespath + ".data"))
                {
                    CopyEntireDirectory(c.ApplicationInfo.DataDir + "/", extfilespath);
                    try
                    {
                        // The copied "data" folder is renamed to the hidden ".data" name that
                        // setPath uses for dataPath on these versions. A rename failure is
                        // ignored.
                        Directory.Move(extfilespath + "data", extfilespath + ".data");
                    }
                    catch
                    {

                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message + ex.StackTrace;
                return false;
            }

        }
        /// <summary>
        /// Must run before the file helpers. It sets every path field, fixes upc, and creates the
        /// shared, data and import folders, ignoring creation errors.
        /// </summary>
        public static void setPath(Context c, Activity a = null)
        {
            string sd = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;

            pathBMA = System.IO.Path.Combine(sd, "Android/data/BMA");
            path = System.IO.Path.Combine(sd, "Android/data/BLIM/");
            pathcombo = System.IO.Path.Combine(sd, "Android/data/");

            // Above SDK 29, path moves into the app's media directory when check11 succeeds, and
            // into the private data directory otherwise. pathcombo follows path.
            if ((int)Build.VERSION.SdkInt > 29)
            {
                if (check11(c))
                {
                    path = c.GetExternalMediaDirs()[0].AbsolutePath + @"/";

                    string cpyfrom = c.GetExternalMediaDirs()[0].AbsolutePath + @"/";
                    pathcombo = path;
                }
                else
                {
                    path = c.ApplicationInfo.DataDir + @"/";
                    string cpyfrom = c.ApplicationInfo.DataDir + @"/";

                    pathcombo = path;
                }
                // Derives the companion app's folder by swapping the package name inside this
                // app's media path. This only works while this app's path contains
                // "com.zalrovia.insuremax".
                pathBMA = c.GetExternalMediaDirs()[0].AbsolutePath.Replace("com.zalrovia.insuremax", "com.zalrovia.blissbma.pro/");


                if (Android.OS.Environment.IsExternalStorageManager)
                {
                    hasReadPermission = true;
                }


                // The dotted ".data" name matches the folder that check11 creates by renaming.
                dataPath = path + ".data/";
            }
            else
            {
                dataPath = path + "data/";
            }
            importpath = path + "import/";
            sharePath = path + "shared/";

            upc = "BLISM";

            if (!Directory.Exists(sharePath))
            {
                try
                {
                    Directory.CreateDirectory(sharePath);
                }
                catch
                {
                }
            }

            if (!Directory.Exists(dataPath))
            {
                try
                {
                    Directory.CreateDirectory(dataPath);
                }
                catch
                {
                }
            }

            if (!Directory.Exists(importpath))
            {
                try
                {
                    Directory.CreateDirectory(importpath);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Line breaks are dropped. An asset holding "a" and "b" on two lines returns "ab". A
        /// missing asset throws.
        /// </summary>
        public static string getAssetFile(string filename, Context c)
        {
            string str;
            string l = "";
            using StreamReader sr = new StreamReader(c.Assets.Open(filename));
            while ((str = sr.ReadLine()) != null)
            {
                l += str;
            }
            return l;
        }
        /// <summary>
        /// A non-empty fromCombo sets both machine_id and android_id and leaves old_machine_id
        /// untouched. Otherwise machine_id is the Android ID, read from system settings first and
        /// then from secure settings.
        /// </summary>
        public static void setMachineID(Context context, string fromCombo = "")
        {
            if (!string.IsNullOrEmpty(fromCombo))
            {
                machine_id = fromCombo;
                android_id = fromCombo;
            }
            else
            {
                try
                {
                    string ai = Android.Provider.Settings.System.GetString(context.ContentResolver, Android.Provider.Settings.System.AndroidId);
                    if (string.IsNullOrEmpty(ai))
                    {
                        ai = Android.Provider.Settings.Secure.GetString(context.ContentResolver, Android.Provider.Settings.System.AndroidId);
                    }
                    machine_id = ai;
                }
                catch
                {
                    msg(context, "Error: Could not set machine id");
                }

                try
                {
                    // DeviceId can throw when the app lacks phone permission. The catch then
                    // leaves old_machine_id with its previous value. The Android ID fallback
                    // applies only when the call returns an empty value.
                    old_machine_id = ((TelephonyManager)context.GetSystemService(Context.TelephonyService)).DeviceId;
                    if (string.IsNullOrEmpty(old_machine_id))
                    {
                        old_machine_id = Android.Provider.Settings.System.GetString(context.ContentResolver, Android.Provider.Settings.System.AndroidId);
                    }
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Reads the server category list that getUpdatesOnline saved as nversion.txt and also
        /// caches it in mCats. A missing or empty file gives an empty list and leaves mCats
        /// unchanged.
        /// </summary>
        public static List<mainCategories> getMainCategories()
        {
            List<mainCategories> catList = new List<mainCategories>();
            if (File.Exists(importpath + "nversion.txt"))
            {
                string content = readFile("nversion.txt");

                if (!string.IsNullOrEmpty(content))
                {
                    catList = JsonConvert.DeserializeObject<List<mainCategories>>(content);
                    mCats = catList;
                }
            }
            return catList;
        }

        /// <summary>
        /// Turns id.txt, written by getUpdatesOnlineData, into list rows with the alert icon. An
        /// event_date that does not match the format keeps the placeholder date of 1 January 2100.
        /// </summary>
        public static List<ListValues> getCategories(string id)
        {
            List<ListValues> cat = new List<ListValues>();
            List<categories> cats = new List<categories>();
            if (File.Exists(importpath + id + ".txt"))
            {
                string content = readFile(id + ".txt");
                cats = JsonConvert.DeserializeObject<List<categories>>(content);
                foreach (categories c in cats)
                {
                    DateTime dt = new DateTime(2100, 1, 1);
                    try
                    {
                        // "HH" is the 24-hour field, so server times with hours 13 to 23 parse too.
                        dt = DateTime.ParseExact(c.event_date, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                    }

                    cat.Add(new ListValues() { Name = c.event_name, ImageID = Resource.Drawable.alert, color = "", dt = dt });
                }
            }
            return cat;
        }

        /// <summary>
        /// Reads the local version.txt that updateApp creates and updateVersions rewrites. A
        /// missing file gives an empty list.
        /// </summary>
        public static List<mainCategories> getVersions()
        {
            List<mainCategories> catList = new List<mainCategories>();
            if (File.Exists(importpath + "version.txt"))
            {
                string content = readFile("version.txt");
                catList = JsonConvert.DeserializeObject<List<mainCategories>>(content);
            }
            return catList;
        }

        /// <summary>
        /// Marks slot pos as done: the new version is copied over the old one, and all slots are
        /// saved joined by "~". For example, {"17.05.01","17.06.01"} is stored as
        /// "17.05.01~17.06.01". An index out of range is swallowed.
        /// </summary>
        public static void updateVersion(int pos)
        {
            try
            {
                if (oldVersions != null && newVersions != null)
                {
                    availableUpdates[pos] = false;
                    string ver = "";
                    oldVersions[pos] = newVersions[pos];
                    for (int k = 0; k < oldVersions.Length; k++)
                    {
                        ver = ver + oldVersions[k] + "~";
                    }
                    ver = ver.TrimEnd('~');
                    logic.writeINI("BLIMDATA", ver);
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Without a connection, newVersions holds six empty strings, because "~~~~~" split on '~'
        /// gives six parts. Online, it holds the server response split on '~'.
        /// </summary>
        public static List<string> getUpdates()
        {
            List<string> lst = new List<string>();
            newVersions = "~~~~~".Split('~');
            if (isConnected())
            {
                newVersions = urlClass.getMISUrl("https://updates.example/index.php?route=information/api&r=insuremax").Split('~');
            }
            for (int k = 0; k < newVersions.Length; k++)
            {
                lst.Add(newVersions[k]);
            }
            return lst;
        }

        /// <summary>
        /// Writes the server response to nversion.txt even when it is empty. Offline, the file is
        /// left as it is and "" is returned.
        /// </summary>
        public static string getUpdatesOnline()
        {
            string one = "";
            if (isConnected())
            {
                one = urlClass.getMISUrl("https://updates.example/index.php?route=information/api&r=imaxver&m=");
                writeFile(one, "nversion.txt");
            }
            return one;
        }

        /// <summary>
        /// Async form: the category JSON for id is saved as id.txt. getUpdatesOnlineDataNormal
        /// below does the same with a blocking call.
        /// </summary>
        public static async Task getUpdatesOnlineData(string id)
        {
            if (isConnected())
            {
                writeFile(await urlClass.getURLNoCookie("https://updates.example/index.php?route=information/api&r=imaxdata&id=" + id), id + ".txt");
            }
        }

        public static void getUpdatesOnlineDataNormal(string id)
        {
            if (isConnected())
            {
                writeFile(urlClass.getMISUrl("https://updates.example/index.php?route=information/api&r=imaxdata&id=" + id), id + ".txt");
            }
        }

        /// <summary>
        /// Runs only online and only while version.txt does not exist. It builds the first
        /// version.txt from the server categories, taking each category's stored version from
        /// BLIMDATA.
        /// </summary>
        public static void updateApp()
        {
            if (isConnected())
            {
                if (!File.Exists(importpath + "version.txt"))
                {
                    if (string.IsNullOrEmpty(logic.readINI("BLIMDATA")))
                    {
                        // Seeds six default slots, so the cd indexes 0 to 5 used in the switch
                        // exist.
                        writeINI("BLIMDATA", "17.05.01~17.05.01~17.05.01~17.05.01~17.05.01~17.05.01");
                    }
                    string[] cd = readINI("BLIMDATA").Split('~');
                    string content = getUpdatesOnline();
                    List<mainCategories> outcats = getMainCategories();
                    List<mainCategories> finalcats = new List<mainCategories>();


                    if (outcats.Count > 0)
                    {
                        foreach (mainCategories cat in outcats)
                        {
                            string version = "17.05.01";
                            // Each known category name reads its version from a BLIMDATA slot.
                            // Unlisted names keep the default "17.05.01".
                            switch (cat.name)
                            {
                                case "Agent Recruitment":
                                    version = cd[0];
                                    break;
                                case "Festival Greetings":
                                    version = cd[1];
                                    break;
                                case "Concept Brochures":
                                    version = cd[2];
                                    break;
                                case "Knowledge Center":
                                    version = cd[3];
                                    break;
                                case "Greetings":
                                    version = cd[2];
                                    break;
                                case "Special Days":
                                    version = cd[5];
                                    break;
                                case "LIC Plans":
                                    version = cd[4];
                                    break;
                                default:
                                    break;
                            }

                            finalcats.Add(new mainCategories { insuremax_id = cat.insuremax_id, name = cat.name, zipname = cat.zipname, latest_version = version, status = cat.status });

                            // The download is started without awaiting, so version.txt below can
                            // be written while these downloads are still running.
                            getUpdatesOnlineData(cat.insuremax_id.ToString());
                        }
                        writeFile(JsonConvert.SerializeObject(finalcats), "version.txt");

                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds update by comparing server versions with local version.txt. It does nothing
        /// when either list is empty, and all errors are swallowed.
        /// </summary>
        public static void getIntimations()
        {
            try
            {
                if (isConnected())
                {
                    List<mainCategories> innercats = new List<mainCategories>();
                    List<mainCategories> outcats = new List<mainCategories>();

                    string content = logic.getUpdatesOnline();
                    if (!string.IsNullOrEmpty(content))
                    {
                        innercats = JsonConvert.DeserializeObject<List<mainCategories>>(content);
                    }
                    outcats = getVersions();
                    if (innercats.Count > 0 && outcats.Count > 0)
                    {
                        update = new List<updateList>();
                        int k = 0;
                        foreach (mainCategories cat in innercats)
                        {
                            bool done = false;
                            // "Sync All" is always flagged false. Other categories are flagged
                            // true when they are missing locally or when the server version is
                            // newer.
                            if (cat.name == "Sync All")
                            {
                                done = false;
                                update.Add(new updateList { insuremax_id = cat.insuremax_id, update = done });
                            }
                            else
                            {
                                mainCategories outercat = outcats.Find(x => x.name == cat.name);

                                if (outercat == null)
                                {
                                    update.Add(new updateList { insuremax_id = cat.insuremax_id, update = true });
                                }
                                else
                                {
                                    if (compareVersion(cat.latest_version, outercat.latest_version))
                                    {
                                        update.Add(new updateList { insuremax_id = cat.insuremax_id, update = true });
                                    }
                                    else
                                    {
                                        update.Add(new updateList { insuremax_id = cat.insuremax_id, update = false });
                                    }
                                }
                            }

                            k++;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Records that category id is now current. The server's version for it is copied into
        /// version.txt, and the entry is added first if it is missing locally. getIntimations then
        /// reruns so the update flags reflect the change.
        /// </summary>
        public static async Task updateVersions(string id)
        {
            // Empty server text deserializes to null, which the null-coalescing operator turns
            // into an empty list, so the method returns without changes.
            List<mainCategories> innercats = JsonConvert.DeserializeObject<List<mainCategories>>(logic.getUpdatesOnline()) ?? new List<mainCategories>();
            List<mainCategories> outcats = getVersions();
            if (innercats.Count > 0 && outcats.Count > 0)
            {
                int e = 0;
                bool done = false;
                mainCategories outerCat = outcats.Find(x => x.insuremax_id.ToString() == id);
                mainCategories innerCat = innercats.Find(y => y.insuremax_id.ToString() == id);
                // innerCat is null when the server does not list this id: there is no version to
                // copy, so version.txt is left as it is.
                if (innerCat == null) return;
                if (outerCat == null)
                {
                    outcats.Add(innerCat);
                }
                foreach (mainCategories cat in outcats)
                {
                    if (cat.insuremax_id.ToString() == id)
                    {
                        cat.latest_version = innerCat.latest_version;
                        done = true;
                    }
                    e++;
                }
                if (done)
                {
                    writeFile(JsonConvert.SerializeObject(outcats), "version.txt");
                    getIntimations();
                }
            }
        }

        /// <summary>
        /// Same steps as updateVersions, without the async signature.
        /// </summary>
        public static void updateVersionsNormal(string id)
        {
            List<mainCategories> innercats = JsonConvert.DeserializeObject<List<mainCategories>>(logic.getUpdatesOnline()) ?? new List<mainCategories>();
            List<mainCategories> outcats = getVersions();
            if (innercats.Count > 0 && outcats.Count > 0)
            {
                int e = 0;
                bool done = false;
                mainCategories outerCat = outcats.Find(x => x.insuremax_id.ToString() == id);
                mainCategories innerCat = innercats.Find(y => y.insuremax_id.ToString() == id);
                if (innerCat == null) return;
                if (outerCat == null)
                {
                    outcats.Add(innerCat);
                }
                foreach (mainCategories cat in outcats)
                {
                    if (cat.insuremax_id.ToString() == id)
                    {
                        cat.latest_version = innerCat.latest_version;
                        done = true;
                    }
                    e++;
                }
                if (done)
                {
                    writeFile(JsonConvert.SerializeObject(outcats), "version.txt");
                    getIntimations();
                }
            }
        }

        /// <summary>
        /// True only when version1 is strictly newer than version2. "17.05.02" against "17.05.01"
        /// gives true, equal versions give false, and an empty argument gives false. Text that
        /// Version cannot parse throws to the caller.
        /// </summary>
        public static bool compareVersion(string version1, string version2)
        {
            if (!string.IsNullOrEmpty(version2) && !string.IsNullOrEmpty(version1))
            {
                Version v1 = new Version(version1);
                Version v2 = new Version(version2);

                var result = v2.CompareTo(v1);
                if (result < 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Shows a Snackbar anchored to the view: short duration when shortduration is set, long
        /// otherwise.
        /// </summary>
        public static void smsg(View v, string str, bool shortduration = false)
        {
            if (shortduration)
            {
                Snackbar.Make(v, str, Snackbar.LengthShort).Show();
            }
            else
            {
                Snackbar.Make(v, str, Snackbar.LengthLong).Show();
            }
        }
        /// <summary>
        /// Fills the registration fields from two '~'-separated strings. The two parts are in
        /// separate try blocks, so a bad ID string does not stop the name, email and mobile from
        /// being read.
        /// </summary>
        public static void setRegValues()
        {
            PrileTo.ZalroviaRegistrationMobile regMob = new PrileTo.ZalroviaRegistrationMobile();
            try
            {
                // In the ID string, field 1 is the end date, field 2 the mode and field 3 the key.
                // Fewer than four fields throws, and the error is swallowed.
                string id = regMob.getID();
                string[] info = id.Split('~');
                registration_mode = info[2];
                license_key = info[3];
                end_date = info[1];
            }
            catch
            {

            }
            try
            {
                // In the details string, the part after the first '|' holds name~email~mobile, in
                // that order.
                string reg = regMob.getDetails();
                name = reg.Split('|')[1].Split('~')[0].Trim();
                mobile = reg.Split('|')[1].Split('~')[2].Trim();
                email = reg.Split('|')[1].Split('~')[1].Trim();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the bundled header logo into the Profile folder only when headerlogo.jpg is
        /// absent, so a logo the user has already saved is kept.
        /// </summary>
        public static void copyHeaderLogo(Context c)
        {
            try
            {
                string dataPath = System.IO.Path.Combine(logic.dataPath + "/Profile");
                if (!File.Exists(dataPath + "/headerlogo.jpg"))
                {

                    if (!Directory.Exists(dataPath))
                    {
                        Directory.CreateDirectory(dataPath);
                    }
                    using (var stream = c.Assets.Open("liclogonew.jpg"))
                    using (var file = File.Create(dataPath + "/headerlogo.jpg"))
                        stream.CopyTo(file);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same result as cleanMobile, for example "+911234567890", but it calls Trim directly, so
        /// null input throws.
        /// </summary>
        public static string cleanMobileNo(string mobile)
        {
            mobile = mobile.Trim();

            if (mobile.Length > 10)
            {
                mobile = mobile.Substring(mobile.Length - 10, 10);
                return "+91" + mobile;
            }
            else
            {
                return "+91" + mobile;
            }
        }

        /// <summary>
        /// Like cleanMobileNo, but the prefix is "91" without the plus sign: "01234567890" becomes
        /// "911234567890".
        /// </summary>
        public static string cleanMobileNoW(string mobile)
        {
            mobile = mobile.Trim();

            if (mobile.Length > 10)
            {
                mobile = mobile.Substring(mobile.Length - 10, 10);
                return "91" + mobile;
            }
            else
            {
                return "91" + mobile;
            }
        }

        /// <summary>
        /// Returns the full path of the first Profile file named logo with any extension, or ""
        /// when the folder is missing or holds none. getDigiLogoFile and getLogoHeaderFile work the
        /// same way for their own names.
        /// </summary>
        public static string getLogoFile()
        {
            string filename = string.Empty;
            try
            {
                string dataPath = System.IO.Path.Combine(logic.dataPath + "Profile/");
                var files = new DirectoryInfo(dataPath).GetFiles("logo.*");
                foreach (var item in files)
                {
                    filename = dataPath + item.Name;
                    break;
                }
            }
            catch
            {
                filename = string.Empty;
            }
            return filename;
        }

        public static string getDigiLogoFile()
        {
            string filename = string.Empty;
            try
            {
                string dataPath = System.IO.Path.Combine(logic.dataPath + "Profile/");
                var files = new DirectoryInfo(dataPath).GetFiles("digilogo.*");
                foreach (var item in files)
                {
                    filename = dataPath + item.Name;
                    break;
                }
            }
            catch
            {
                filename = string.Empty;
            }
            return filename;
        }
        public static string getLogoHeaderFile()
        {
            string filename = string.Empty;
            try
            {
                string dataPath = System.IO.Path.Combine(logic.dataPath + "Profile/");
                var files = new DirectoryInfo(dataPath).GetFiles("headerlogo.*");
                foreach (var item in files)
                {
                    filename = dataPath + item.Name;
                    break;
                }
            }
            catch
            {
                filename = string.Empty;
            }
            return filename;
        }
        /// <summary>
        /// Runs method on a pool thread and swallows its exceptions. callback then runs on the same
        /// pool thread, even after a failure, so any UI work inside it must be posted back to the
        /// UI thread.
        /// </summary>
        public static void RunAsynchronously(Action method, Action callback)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    method();
                }
                catch (ThreadAbortException)
                {
                }
                catch (System.Exception ex)
                {
                    string msg = ex.Message + ex.StackTrace;
                }
                if (callback != null)
                    callback();
            });
        }
        /// <summary>
        /// Reorders yyyy-MM-dd text into dd/MM/yyyy. Text in any other shape comes back unchanged,
        /// and null or empty gives "N/A".
        /// </summary>
        public static string formatDate(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                DateTime dt = new DateTime();
                try
                {
                    dt = DateTime.ParseExact(value, "yyyy-MM-dd", null);
                    return dt.ToString("dd/MM/yyyy");
                }
                catch
                {
                    return value;
                }
            }
            else
            {
                return "N/A";
            }
        }

        /// <summary>
        /// Like formatDate, but the output is dd-MMM-yy, with the month abbreviation taken from the
        /// current culture.
        /// </summary>
        public static string toDate(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                DateTime dt = new DateTime();
                try
                {
                    dt = DateTime.ParseExact(value, "yyyy-MM-dd", null);
                    return dt.ToString("dd-MMM-yy");
                }
                catch
                {
                    return value;
                }
            }
            else
            {
                return "N/A";
            }
        }

        /// <summary>
        /// Formats the amount as currency with the Indian culture. If that culture cannot be
        /// created, the fallback is "₹ " plus the plain number. The SMS form is "Rs. " with two
        /// decimals in the current culture, for example "Rs. 1,234.50" for 1234.5 under a
        /// comma-grouping culture.
        /// </summary>
        public static string toCurrency(double value, bool sms = false)
        {
            if (!sms)
            {
                try
                {
                    return string.Format(new CultureInfo("hi-IN"), "{0:c}", value);
                }
                catch
                {
                    return "₹ " + value.ToString();
                }
            }
            else
            {
                return "Rs. " + string.Format("{0:n}", value);
            }
        }
        /// <summary>
        /// Parses the SDK level from Build.VERSION.Sdk, returning 0 if the text is not a number.
        /// </summary>
        public static int androidVersion()
        {
            try
            {
                return int.Parse(Android.OS.Build.VERSION.Sdk);
            }
            catch
            {
                return 0;
            }
        }
        public static void msg(Context context, string str, bool showShort = false)
        {
            if (showShort)
            {
                Toast.MakeText(context, str, ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(context, str, ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Only the ID part of setRegValues: end date, mode and key. The name, email and mobile
        /// fields are left untouched.
        /// </summary>
        public static void setRegValues1()
        {
            try
            {
                PrileTo.ZalroviaRegistrationMobile regMob = new PrileTo.ZalroviaRegistrationMobile();
                string id = regMob.getID();
                string[] info = id.Split('~');
                registration_mode = info[2];
                license_key = info[3];
                end_date = info[1];
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads and writes the same db store as the pref wrappers, but without a try block, so a
        /// failing or null db throws to the caller.
        /// </summary>
        public static string readINI(string key)
        {
            return db.readPrefString(key);
        } 
        public static void writeINI(string key, string value)
        {
            db.writePrefString(key, value);
        }

        /// <summary>
        /// Renders the whole WebView content, not just the visible area, into a PNG in sharePath.
        /// On failure it returns the literal string "false" rather than null.
        /// </summary>
        public static string saveImage(WebView web, string name = "browser_share")
        {
            try
            {
                if (!Directory.Exists(sharePath))
                {
                    Directory.CreateDirectory(sharePath);
                }

                var scale = web.Scale;
                // Content height is in CSS pixels, so it is scaled and rounded: 1000 at scale 1.5
                // gives 1500.5, which becomes 1500.
                int height = (int)(web.ContentHeight * scale + 0.5);

                Bitmap bmp = Bitmap.CreateBitmap(web.Width, height, Bitmap.Config.Argb8888);
                Canvas canvas = new Canvas(bmp);
                web.Draw(canvas);
                string finalpath = sharePath + name + ".png";
                FileStream fs = new FileStream(finalpath, FileMode.Create, FileAccess.Write);
                // PNG is lossless, so the quality value of 80 has no effect on the output.
                bmp.Compress(Bitmap.CompressFormat.Png, 80, fs);
                fs.Close();
                return finalpath;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message + ex.StackTrace;
                return "false";
            }
        }
        /// <summary>
        /// Same output file as saveImage's default, browser_share.png, but drawn from a Picture at
        /// its own width and height.
        /// </summary>
        public static string saveImageOld(Android.Graphics.Picture picture)
        {
            try
            {
                if (!Directory.Exists(sharePath))
                {
                    Directory.CreateDirectory(sharePath);
                }


                Bitmap bmp = Bitmap.CreateBitmap(picture.Width, picture.Height, Bitmap.Config.Argb8888);
                Canvas canvas = new Canvas(bmp);
                picture.Draw(canvas);
                string finalpath = sharePath + "browser_share.png";
                FileStream fs = new FileStream(finalpath, FileMode.Create, FileAccess.Write);
                bmp.Compress(Bitmap.CompressFormat.Png, 80, fs);
                fs.Close();
                return finalpath;
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// Writes fileBytes as text to path + name, deleting any old file first. It returns the
        /// full path, or "false" on any error.
        /// </summary>
        public static string writeSignature(string fileBytes, string name = "profile.dll")
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string p = path + name;
                if (File.Exists(p))
                {
                    File.Delete(p);
                }
                File.WriteAllText(p, fileBytes);
                return p;

            }
            catch
            {
                return "false";
            }
        }
        /// <summary>
        /// Returns the saved signature text when profile.dll exists. Otherwise it builds a default
        /// signature from the registration details and also stores NAME, MOBILE and EMAIL in the
        /// INI store with ':' replaced by '^'.
        /// </summary>
        public static string readSignature()
        {
            try
            {
                string p = path + "profile.dll";
                if (File.Exists(p))
                {
                    return File.ReadAllText(p);
                }
                else
                {
                    try
                    {
                        string res = string.Empty;
                        string bma = new PrileTo.ZalroviaRegistrationMobile().getDetails();
                        if (!string.IsNullOrEmpty(bma))
                        {
                            string[] info = bma.Split('|');
                            string[] reg_key = info[0].Split('~');
                            string[] contents = info[1].Split('~');
                            // The details order is name, email, mobile, so indexes 0, 2 and 1
                            // produce the lines "Thanks,", then name, mobile and email.
                            res = "Thanks," + "\n" + contents[0] + "\n" + contents[2] + "\n" + contents[1];
                            writeINI("NAME", contents[0].Replace(":", "^"));
                            writeINI("MOBILE", contents[2].Replace(":", "^"));
                            writeINI("EMAIL", contents[1].Replace(":", "^"));
                        }

                        return res;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// Every synced file lives in importpath. An existing file is deleted before writing, and
        /// any error returns false.
        /// </summary>
        public static bool writeFile(string content, string filename)
        {

            try
            {
                if (!Directory.Exists(importpath))
                {
                    Directory.CreateDirectory(importpath);
                }
                string p = importpath + filename;
                if (File.Exists(p))
                {
                    File.Delete(p);
                }
                File.WriteAllText(p, content);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// A missing file gives "", which callers such as getMainCategories treat as no data.
        /// </summary>
        public static string readFile(string filename)
        {
            try
            {

                string p = importpath + filename;
                if (File.Exists(p))
                {
                    return File.ReadAllText(p);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Connectivity test by DNS lookup of one host. It blocks the calling thread until the
        /// lookup succeeds or fails.
        /// </summary>
        public static bool isConnected()
        {
            try
            {
                System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks only the system's active network. With no active network, ActiveNetworkInfo is
        /// null, the access throws, and the catch returns false.
        /// </summary>
        public static bool isNetConnected(Context c)
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)c.GetSystemService(Context.ConnectivityService);
                NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
                return activeNetwork.IsConnected;

            }
            catch
            {
                return false;
            }
        }
    }
}
