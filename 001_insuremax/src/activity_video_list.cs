/*
 * Picks a folder by the info extra, lists the files there that pass logic.isVideo, sorts them by
 * path and binds them to the list, with the info text as the toolbar title. A tap reads the path
 * from the tapped row and opens activity_video_share for "My Videos" or activity_video_ads for any
 * other info, passing the path as the "video" extra.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// The videos of the "info" extra: "My Videos", the ads made in logic.sharePath, or "Downloaded
    /// Videos" in the PromotionalVideoAds folder. A tap opens one: an ad to share, a download to make an
    /// ad from.
    /// </summary>
    [Activity(Label = "Videos", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_video_list : AppCompatActivity
    {
        private string info;
        /// <summary>
        /// Starts empty, so a missing folder still gives the adapter a list.
        /// </summary>
        private List<string> videos = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_video_list);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            info = Intent.GetStringExtra("info");
            SupportActionBar.Title = info;
            // Any info other than exactly "My Videos" picks the PromotionalVideoAds folder, whose
            // name is joined to logic.dataPath by plain string concatenation.
            string folder = info == "My Videos" ? logic.sharePath : logic.dataPath + "PromotionalVideoAds";
            // A missing folder leaves the list empty, which shows the noData text instead of
            // letting GetFiles throw.
            if (Directory.Exists(folder))
            {
                // Sorting by full path within one folder orders the videos by file name.
                videos = Directory.GetFiles(folder).Where(logic.isVideo).OrderBy(f => f).ToList();
            }
            FindViewById<TextView>(Resource.Id.noData).Visibility = videos.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
            ListView lvObject = FindViewById<ListView>(Resource.Id.lvObject);
            lvObject.Adapter = new VideoAdapter(this, videos);
            lvObject.ItemClick += OnListView_ItemClicked;
        }

        private void OnListView_ItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The path comes from the tapped row's hidden txtURL text, which holds the same value
            // as videos[e.Position].
            string video = e.View.FindViewById<TextView>(Resource.Id.txtURL).Text;
            Intent intent = new Intent(this, info == "My Videos" ? typeof(activity_video_share) : typeof(activity_video_ads));
            intent.PutExtra("video", video);
            StartActivity(intent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// A video's file name, and its path in the hidden txtURL text.
        /// </summary>
        private class VideoAdapter : BaseAdapter<string>
        {
            private readonly Activity context;
            private readonly List<string> items;

            public VideoAdapter(Activity context, List<string> items)
            {
                this.context = context;
                this.items = items;
            }

            public override string this[int position] => items[position];

            public override int Count => items.Count;

            public override long GetItemId(int position) => position;

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_videos, null);
                // Only the file name is shown; the full path goes into txtURL for the click
                // handler.
                view.FindViewById<TextView>(Resource.Id.txtVideo).Text = Path.GetFileName(items[position]);
                view.FindViewById<TextView>(Resource.Id.txtURL).Text = items[position];
                return view;
            }
        }
    }
}
