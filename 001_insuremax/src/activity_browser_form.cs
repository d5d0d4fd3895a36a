/*
 * Screen that looks up branch offices or doctors by area name and shows the results as HTML in a
 * WebView. The caller's "info" extra picks the mode, which sets the input hint and, in
 * getBranchDoctor, which lookup runs. Pressing submit shows the shared loading dialog, awaits
 * getBranchDoctor and loads the returned HTML string. MyWebViewClient dismisses the dialog when
 * the page finishes, and sends "geo:" links to an external map view. The menu's share item saves
 * the WebView as an image and hands it to a share chooser.
 */
using RestSharp;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json;
using RestSharp.Serialization.Json;
using System;
using Android.Support.V7.App;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Net;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Java.IO;
using System.Web;
using Android.Views;
using Newtonsoft.Json.Linq;
using Android.Content.PM;
using PrileTo;

namespace insuremax {
    [Activity(Label = "ZALROVIA InsureMax", MainLauncher = false, Theme = "@style/Theme.DesignPT", Icon = "@drawable/logo", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class activity_browser_form : AppCompatActivity {
        /// <summary>
        /// Title passed in through the intent; the exact value "Branch Locator" selects branch mode
        /// and any other value, including null, selects doctor mode.
        /// </summary>
        private string info = string.Empty;
        /// <summary>
        /// Static so the nested MyWebViewClient, which has no activity reference, can start the map
        /// activity; it holds the most recently created instance.
        /// </summary>
        public static Context context;
        /// <summary>
        /// Static so MyWebViewClient can dismiss it in OnPageFinished; btnSubmit_Click shows it.
        /// </summary>
        public static ProgressDialog loading;
        WebView webBrowser;
        EditText txtPolicyNumber;
        /// <summary>
        /// Ignoring nulls and unknown members lets JSON responses with extra or absent fields
        /// deserialize without throwing.
        /// </summary>
        Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings() {NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling= MissingMemberHandling.Ignore};
        /// <summary>
        /// Prepended to plain-text results and error messages so they render with the same font and
        /// table borders as the templated pages.
        /// </summary>
        public static string style = @"<style>body {FONT: 12px/19px 'Verdana', 'Arial', 'Helvetica', sans-serif;margin: 5px 5px 5px 5px;padding: 5px 5px 5px 5px; color:#333; background:#ffffff; }
                                       table, td { border:#ccc 1px solid!important; padding:0px!important; margin:0px!important; FONT: 12px/19px 'Verdana', 'Arial', 'Helvetica', sans-serif; }
                                       </style>";
        /// <summary>
        /// Cancel listener that treats cancelling a dialog like pressing Back on the given
        /// activity.
        /// </summary>
        public class ProgressDialogCancel : Java.Lang.Object, IDialogInterfaceOnCancelListener {
            private Context _context;
            private readonly Activity _activity;

            public ProgressDialogCancel(Context context, Activity activity) {
                this._context = context;
                _activity = activity;
            }

            public void OnCancel(IDialogInterface dialog) {
                this._activity.OnBackPressed();
            }
        }

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_browser_form);
            context = this;
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());

            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar_formbrowser);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            txtPolicyNumber = FindViewById<EditText>(Resource.Id.txtPolicyNumber);
            Button btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            btnSubmit.Click += btnSubmit_Click;

            info = Intent.GetStringExtra("info");
            SupportActionBar.Title = info;

            if (info == "Branch Locator") {
                txtPolicyNumber.Hint = "Branch/Area Name";
            } else {
                txtPolicyNumber.Hint = "Area Name";
            }

            loading = new ProgressDialog(this);
            loading.Indeterminate = true;
            loading.SetProgressStyle(ProgressDialogStyle.Spinner);
            loading.SetMessage("Loading...");
            // Not cancellable, so the spinner stays up until OnPageFinished dismisses it.
            loading.SetCancelable(false);

            webBrowser = FindViewById<WebView>(Resource.Id.webBrowser_docBranch);
            // JavaScript stays enabled in case the loaded result pages need scripts.
            webBrowser.Settings.JavaScriptEnabled = true;
            webBrowser.Settings.BuiltInZoomControls = true;
            webBrowser.Settings.DisplayZoomControls = true;
            webBrowser.SetWebViewClient(new MyWebViewClient());
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu) {
            MenuInflater.Inflate(Resource.Menu.browser, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item) {
            // The action bar Up arrow closes the screen instead of navigating to a parent
            // activity.
            if (item.ItemId == Android.Resource.Id.Home) {
                Finish();
            } else {
                if (item.ItemId == Resource.Id.webshare_browser) {
                    string img = logic.saveImage(webBrowser, "browser_share");
                    // saveImage reports failure with the literal string "false"; any other value
                    // is used as the saved file path.
                    if (img != "false") {
                        logic.msg(this, "Image saved to: " + img, false);
                        shareImage(img);
                    } else {
                        logic.msg(this, "Error saving image to folder", false);
                    }
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The WebView load happens only after the lookup finishes, so the spinner covers the
        /// network wait and stays up until the resulting page finishes loading.
        /// </summary>
        async void btnSubmit_Click(object sender, EventArgs e) {
            loading.Show();
            webBrowser.LoadDataWithBaseURL(null, await getBranchDoctor(this, txtPolicyNumber.Text), "text/html", "utf-8", null);
        }

        public void shareImage(string image) {
            var intent = new Intent(Android.Content.Intent.ActionSend);
            intent.SetType("image/png");
            intent.PutExtra(Android.Content.Intent.ExtraText, "");
            intent.PutExtra(Android.Content.Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(image)));
            StartActivity(Intent.CreateChooser(intent, "Share Via"));
        }

        /// <summary>
        /// Keeps link navigation inside the WebView, except map links, and closes the loading
        /// dialog once a page finishes.
        /// </summary>
        public class MyWebViewClient : WebViewClient {         
            public override bool ShouldOverrideUrlLoading(WebView view, string url) {
                // For a link such as "geo:12.9,77.5", the "geo:" prefix is swapped for a web map
                // place address, so the coordinates 12.9,77.5 open in whatever app handles that
                // view intent.
                if (url.StartsWith("geo")) {
                    url = url.Replace("geo:", "http://www.google.com/maps/place/");
                    var intent = new Intent(Intent.ActionView);
                    intent.SetData(Android.Net.Uri.Parse(url));
                    context.StartActivity(intent);
                } else {
                    view.LoadUrl(url);
                }
                // Returning true means the WebView does not load the URL itself; other links are
                // loaded explicitly in the same view above.
                return true;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon) {
                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url) {
                base.OnPageFinished(view, url);
                // Each submit loads a page, and this callback is what hides the dialog shown in
                // btnSubmit_Click.
                loading.Dismiss();
            }

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl) {
                // Blanks the view before showing the error code and description as a message.
                view.LoadData("", "text/html", "UTF-8");
                logic.msg(view.Context, "Error "+ errorCode.ToString() +": " + description, false);
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }

        /* BRANCH/DOCTOR */
        public async Task<string> getBranch(Context c, string text) {
            // Queries the office locator service and fills the branch.txt template; every failure
            // path yields a message string, so the caller always gets something to display.
            string result = "";
            try {
                result = await NewClass.getURL(logic.licNewURL + "BFFService/customer/officeLocator/Branch%20Office/"+ System.Uri.EscapeDataString(text) + "?_dc="+logic.getTimeStamp()+"&page=1&start=0&limit=0", "", true);
                // A 404 page is detected by text, case-insensitively, before any JSON parsing is
                // attempted.
                if (result.ToLower().Contains("404 not found")) {
                    result = "Error occurred, try again after sometime.";
                } else {
                    BranchDoctorData data = JsonConvert.DeserializeObject<BranchDoctorData>(result, settings);
                    // Status is compared as the string "200"; any other value gives the generic
                    // error text.
                    if (data.status == "200") {
                        if (data.locatorInfoList.Count > 0) {
                            result = "";
                            // The asset is split on '~': part 0 is the page header and part 1 is
                            // the per-row template, so three results give header plus three filled
                            // copies of part 1.
                            string[] s = logic.getAssetFile("branch.txt", c).Split('~');
                            foreach (LocatorInfoList lst in data.locatorInfoList) {
                                string x = s[1];
                                x = x.Replace("{btype}", htmlText(lst.officeType));
                                x = x.Replace("{bcode}", htmlText(lst.branchCode));
                                x = x.Replace("{bname}", htmlText(lst.branchName));
                                x = x.Replace("{baddress}", htmlText(lst.address1 + " " + lst.address2 + " "+lst.address3));
                                x = x.Replace("{tel}", htmlText(lst.mobileNo + " " + lst.emailId + " "+ lst.timings));
                                // Coordinates become a "geo:" link, which MyWebViewClient turns
                                // into a map view when tapped.
                                x = x.Replace("{location}", "<a href='geo:"+ htmlText(lst.latitude + "," + lst.longitude) + "'>Click Here to Locate</a>");
                                result += x;
                            }
                            result = s[0] + result;
                        } else {
                            result = "No data found for given search criteria.";
                        }
                    } else {
                        result = "Error occurred, try again after sometime.";
                    }
                }
            } catch {
                // Any exception ends here, including bad JSON, a missing locatorInfoList or a
                // template asset with no '~'.
                result = style + "No result found, please try again,";
            }
            return result;
        }

        /// <summary>
        /// Same shape as getBranch but for the doctor locator: fetch, detect a 404, check status,
        /// and fill the doctor.txt row template per result.
        /// </summary>
        public async Task<string> getDoctor(Context c, string text) {
            string result = "";
            try {
                result = await urlClass.getURLNoCookie(logic.licNewURL + "BFFService/customer/doctorLocator/" + System.Uri.EscapeDataString(text) + "?_dc=" + logic.getTimeStamp() + "&page=1&start=0&limit=0", "");
                if (result.ToLower().Contains("404 not found")) {
                    result = "Error occurred, try again after sometime.";
                } else {
                    BranchDoctorData data = JsonConvert.DeserializeObject<BranchDoctorData>(result, settings);
                    if (data.status == "200") {
                        if (data.locatorInfoList.Count > 0) {
                            result = "";
                            string[] s = logic.getAssetFile("doctor.txt", c).Split('~');
                            foreach (LocatorInfoList lst in data.locatorInfoList) {
                                string x = s[1];
                                x = x.Replace("{code}", htmlText(lst.meCode));
                                x = x.Replace("{name}", htmlText(lst.doctorName));
                                x = x.Replace("{bcode}", htmlText(lst.branchCode));
                                x = x.Replace("{address}", htmlText(lst.address1 + " " + lst.address2 + " " + lst.address3));
                                x = x.Replace("{other}", htmlText(lst.mobileNo + " " + lst.emailId + " " + lst.timings));
                                result += x;
                            }
                            result = s[0] + result;
                        } else {
                            result = "No data found for given search criteria.";
                        }
                    } else {
                        result = "Error occurred, try again after sometime.";
                    }
                }
            } catch {
                result = style + "No result found, please try again,";
            }
            return result;
        }

        /// <summary>
        /// Every field placed into a template passes through this, so markup characters in the data
        /// show up as text rather than HTML.
        /// </summary>
        private static string htmlText(string value) {
            return System.Net.WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Runs the lookup for the current mode and returns HTML ready for LoadDataWithBaseURL; an
        /// empty result becomes "No results found!".
        /// </summary>
        private async Task<string> getBranchDoctor(Context c, string text) {
            string returnStr = "";
            
            if (info == "Branch Locator") {
                try {
                    // Only surrounding spaces are trimmed here; the search text is appended to the
                    // query string without URL encoding.
                    returnStr = await urlClass.getURLNoCookie("http://branch-tracker.example/tracker/fetchrecord.php/?branch=" + text.Trim(), "");
                    // A "No Matching Result Found" reply is not an error; it hands the search over
                    // to getBranch and returns its result directly.
                    if (!returnStr.Contains("No Matching Result Found")) {
                        List<LicBranchParams> L_Branches = JsonConvert.DeserializeObject<List<LicBranchParams>>(returnStr);
                        List<LicBranchParams> L_Branches2 = new List<LicBranchParams>();
                        foreach (LicBranchParams p in L_Branches) {
                            LicBranchParams lbp = new LicBranchParams();
                            // Rows are copied with defaults: an empty address falls back to the
                            // branch name, and type "BO" is shown as "Branch Office", while other
                            // types pass through unchanged.
                            lbp.BranchAddress = string.IsNullOrEmpty(p.BranchAddress) ? p.BranchName : p.BranchAddress;
                            lbp.BranchCode = p.BranchCode;
                            lbp.BranchName = p.BranchName;
                            lbp.BranchPin = p.BranchPin;
                            lbp.BranchType = p.BranchType == "BO" ? "Branch Office" : p.BranchType;
                            L_Branches2.Add(lbp);
                        }
                        if (L_Branches2.Count > 0) {
                            string[] s = logic.getAssetFile("branch.txt", c).Split('~');
                            string x = s[1];
                            returnStr = "";
                            foreach (LicBranchParams lst in L_Branches2) {
                                // Reset from the template on every pass, since each row is built
                                // by replacing placeholders in a fresh copy.
                                x = s[1];
                                x = x.Replace("{btype}", htmlText(lst.BranchType));
                                x = x.Replace("{bcode}", htmlText(lst.BranchCode));
                                x = x.Replace("{bname}", htmlText(lst.BranchName));
                                x = x.Replace("{baddress}", htmlText(lst.BranchAddress + " " + lst.BranchPin));
                                // This source has no phone, email or coordinates, so those
                                // placeholders are blanked rather than left in the page.
                                x = x.Replace("{tel}", "");
                                x = x.Replace("{location}", "");
                                returnStr += x;
                            }
                            returnStr = s[0] + returnStr;
                        } else {
                            returnStr = style + "No result found, please try again,";
                        }
                    } else {
                        return await getBranch(c, text.Trim());
                    }
                } catch (Exception) {
                    returnStr = style + "No result found, please try again,";
                }
            } else {
                // Doctor mode fetches the form's start page before posting the search, and that
                // response is not read.
                string s1 = await urlClass.getURLNoCookie("https://customer.onlinelic.in/LICEPS/portlets/visitor/DoctorLocator/begin.do", "http://licindia.in");

                // The search text is URL-encoded as the value of the form's station field.
                string SPostData = "%7BactionForm.station%7D=" + System.Net.WebUtility.UrlEncode(text);
                returnStr = await urlClass.postURL("https://customer.onlinelic.in/LICEPS/portlets/visitor/DoctorLocator/getDoctorsList.do", SPostData, "http://licindia.in", false);
                // The posted page is shown as returned, with only the shared style block in front.
                returnStr = style + returnStr;
            }
            if (string.IsNullOrEmpty(returnStr)) {
                returnStr = "No results found!";
            }
            return returnStr;
        }
    }
}
