using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// The home screen that the splash opens for a valid licence: one button for each screen.
    /// </summary>
    [Activity(Label = "ZALROVIA InsureMax", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class MainActivity : AppCompatActivity
    {
        public static Activity act1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);
            act1 = this;

            open(Resource.Id.btnProfile, typeof(setSignature));
            open(Resource.Id.btnLeads, typeof(activity_leads_list));
            open(Resource.Id.btnVideoAds, typeof(activity_video_ads));
            open(Resource.Id.btnBranchLocator, typeof(activity_browser_form), "Branch Locator");
            open(Resource.Id.btnDoctorLocator, typeof(activity_browser_form), "Doctor Locator");
            open(Resource.Id.btnLicense, typeof(infoService), "user");
            open(Resource.Id.btnBDM, typeof(activity_client_list));
            open(Resource.Id.btnCommission, typeof(activity_do_lead));
        }

        /// <summary>
        /// The button starts the screen, with the "info" extra when one is given.
        /// </summary>
        private void open(int button, Type screen, string info = null)
        {
            FindViewById<Button>(button).Click += (s, e) =>
            {
                Intent intent = new Intent(this, screen);
                if (info != null)
                {
                    intent.PutExtra("info", info);
                }
                StartActivity(intent);
            };
        }
    }
}
