/*
 * Drives the app from its home screen: StartHome runs StartToRegistration and then launches
 * MainActivity, and each test taps buttons and checks what the screens show, the intents in
 * Device.Sent, toasts and log lines. Search wraps one locator query and returns the HTML of the
 * result page. Tests that read Device.Sent with Single fail if the app sends any other intent
 * during that test.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Webkit;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>The home screen, the branch and doctor locator, sharing through BDM and the calculator.</summary>
    public class HomeAndLocatorTests : Phone
    {
        static void StartHome()
        {
            StartToRegistration();
            Device.Start(new Intent(Device.AppContext, typeof(MainActivity)));
        }

        static WebView Page => Device.View<WebView>("webBrowser_docBranch");

        /// <summary>
        /// Serves both locators: the button picks the form, and the query always goes into
        /// txtPolicyNumber. The page is read only once it has a URL and no dialog is open, and
        /// WaitFor's result is asserted, so a search that never settles fails here.
        /// </summary>
        static string Search(string button, string text)
        {
            StartHome();
            Device.Tap(button);
            Device.Type("txtPolicyNumber", text);
            Device.Tap("btnSubmit");
            Assert.True(Device.WaitFor(() => Page.Url != null && Device.OpenDialog == null));
            return Page.Html;
        }

        [Fact]
        public void Branch_search_lists_the_tracker_branches()
        {
            // Lower-case "pune" must still find branches named "Pune ...", so the search is
            // expected to ignore case; the info extra tells which locator the form was opened as.
            string page = Search("btnBranchLocator", "pune");
            Assert.Equal("Branch Locator", Device.Top.Intent.GetStringExtra("info"));
            Assert.Contains("<td>Branch Office</td><td>951</td><td>Pune City Branch</td><td>Shivaji Nagar, Pune 411005</td>", page);
            Assert.Contains("<td>952</td><td>Pune Camp Branch</td><td>Pune Camp Branch 411001</td>", page);
        }

        [Fact]
        public void Branch_search_without_results_says_so()
        {
            Assert.Equal("No data found for given search criteria.", Search("btnBranchLocator", "nowhere"));
        }

        [Fact]
        public void Office_found_by_the_locator_has_a_map_link()
        {
            // This office row carries a geo: link built from its latitude and longitude.
            string page = Search("btnBranchLocator", "nashik");
            Assert.Contains("<td>7A1</td><td>Nashik Road</td>", page);
            Assert.Contains("<a href='geo:19.9520,73.8360'>Click Here to Locate</a>", page);
            lock (Device.Ui) Page.ClickLink("geo:19.9520,73.8360");
            var map = Device.Sent.Single();
            Assert.Equal((Intent.ActionView, "http://www.google.com/maps/place/19.9520,73.8360"), (map.Action, map.Data.ToString()));
        }

        [Fact]
        public void Doctor_search_lists_the_station_doctors()
        {
            string page = Search("btnDoctorLocator", "Pune");
            Assert.Equal("Area Name", Device.View<Android.Widget.EditText>("txtPolicyNumber").Hint);
            Assert.Contains("<td>Dr. S. Kulkarni</td><td>MBBS</td>", page);
            Assert.Contains("<td>Dr. M. Joshi</td>", page);
            Assert.DoesNotContain("Gowda", page);

            // This second search runs on the same screen, where Page.Url is already set, so the
            // wait checks the page text instead. The ampersand must survive the form post and come
            // back encoded as &amp;.
            Device.Type("txtPolicyNumber", "Daman & Diu");
            Device.Tap("btnSubmit");
            Assert.True(Device.WaitFor(() => Page.Html.Contains("No doctors found") && Device.OpenDialog == null));
            Assert.Contains("No doctors found for Daman &amp; Diu.", Page.Html);
        }

        [Fact]
        public void Shared_page_is_saved_as_a_picture_and_offered()
        {
            Search("btnBranchLocator", "pune");
            Device.Menu("webshare_browser");
            string png = logic.sharePath + "browser_share.png";
            Assert.Contains("Image saved to: " + png, Toasts);
            using (var bmp = SkiaSharp.SKBitmap.Decode(png))
                Assert.Equal((1080, 1600), (bmp.Width, bmp.Height));
            var send = Device.Sent.Single();
            Assert.Equal((Intent.ActionSend, "image/png"), (send.Action, send.Type));
            Assert.Equal("file://" + png, send.GetExtra(Intent.ExtraStream).ToString());
        }

        [Fact]
        public void Bdm_gets_the_file_when_installed()
        {
            // With com.bma.bdm installed, the PDF goes straight to that package through a
            // FileProvider content URI.
            StartHome();
            Device.Install("com.bma.bdm");
            Device.Start(new Intent(Device.AppContext, typeof(activity_client_list)).PutExtra("type", "pdf"));
            var send = Device.Sent.Single();
            Assert.Equal((Intent.ActionSend, "application/pdf", "com.bma.bdm"), (send.Action, send.Type, send.Package));
            Assert.EndsWith("/shared/business-card.pdf", send.GetExtra(Intent.ExtraStream).ToString());
            Assert.StartsWith("content://com.zalrovia.insuremax.fileprovider/", send.GetExtra(Intent.ExtraStream).ToString());

            Device.Tap("btnBDM");
            Assert.Equal("image/jpeg", Device.Sent.Last().Type);
            Assert.EndsWith("/shared/share.jpg", Device.Sent.Last().GetExtra(Intent.ExtraStream).ToString());
        }

        [Fact]
        public void Without_bdm_it_offers_the_download()
        {
            // Without the package, the button asks to download it; accepting sends the APK link as
            // the only intent and leaves MainActivity on top.
            StartHome();
            Device.Tap("btnBDM");
            Assert.Equal("Download BDM", ((AlertDialog)Device.OpenDialog).TitleText);
            Device.Button(DialogButtonType.Positive);
            Assert.Equal("https://downloads.example/update/bdm.apk", Device.Sent.Single().Data.ToString());
            Assert.IsType<MainActivity>(Device.Top);
        }

        [Fact]
        public void Calculator_logs_the_yearly_summary_of_its_sample()
        {
            StartHome();
            Device.Tap("btnCommission");
            int y = DateTime.Today.Year;
            // Takes the one log line for a year, tagged D/XXXX plus the year, and keeps the part
            // after ": "; Single fails if the year is missing or logged twice.
            string Row(int year) => Device.Events("log").Select(e => e.text).Single(t => t.StartsWith("D/XXXX" + year + ": ")).Split(": ")[1];
            // 15000 x 25 = 375000 a cohort: 25% the first year, 7.5% the second and third, 5% after.
            Assert.Equal(y + "|3,75,000|93,750|0|0|25|93,750", Row(y));
            // Traced by cohort: in y+1 the first cohort earns 7.5% (28,125) and the new one 25%
            // (93,750), 1,21,875 in all; in y+3 four cohorts give 93,750 + 2 x 28,125 + 18,750 =
            // 1,68,750. Figures use lakh grouping.
            Assert.Equal(y + 1 + "|7,50,000|93,750|28,125|0|50|1,21,875", Row(y + 1));
            Assert.Equal(y + 3 + "|15,00,000|93,750|56,250|18,750|100|1,68,750", Row(y + 3));
            Assert.Equal(y + 23 + "|3,75,000|0|0|18,750|25|18,750", Row(y + 23));
            Assert.DoesNotContain(Device.Events("log"), e => e.text.StartsWith("D/XXXX" + (y + 24)));
            // One cohort earns 93,750 + 2 x 28,125 + 12 x 18,750 = 3,75,000 over fifteen years;
            // ten yearly cohorts make 37,50,000, and the last, started in y+9, ends in y+23.
            Assert.Contains("D/XXXXTotal Earning In 10 Year Working: Total Earning In 10 Year Working||||||37,50,000", Device.Events("log").Select(e => e.text));
        }

        [Fact]
        public void Home_buttons_open_their_screens()
        {
            StartHome();
            Assert.Same(Device.Top, MainActivity.act1);
            foreach (var (button, screen, info) in new (string, Type, string)[] {
                ("btnProfile", typeof(setSignature), null), ("btnLeads", typeof(activity_leads_list), null),
                ("btnVideoAds", typeof(activity_video_ads), null), ("btnBranchLocator", typeof(activity_browser_form), "Branch Locator"),
                ("btnDoctorLocator", typeof(activity_browser_form), "Doctor Locator"), ("btnLicense", typeof(infoService), "user"),
                ("btnCommission", typeof(activity_do_lead), null) })
            {
                // Set back to "1" before every tap, so each button runs under the same mode
                // whatever the previous screen left.
                logic.regMode = "1";
                Device.Tap(button);
                var opened = Device.History.Last();
                Assert.IsType(screen, opened);
                Assert.Equal(info, opened.Intent.GetStringExtra("info"));
                Device.WaitIdle(300);
                while (Device.OpenDialog != null) Device.Back();
                while (Device.Top != MainActivity.act1) Device.Top.Finish();
            }
            // With regMode still "1" and no com.bma.bdm installed, the button is expected to open
            // activity_client_list; Without_bdm_it_offers_the_download, which leaves regMode
            // unset, expects the download dialog instead.
            Device.Tap("btnBDM");
            Assert.IsType<activity_client_list>(Device.History.Last());
        }
    }
}
