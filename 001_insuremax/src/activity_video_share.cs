/*
 * Plays the video file whose path arrives in the "video" intent extra as soon as the screen opens,
 * and offers two actions on that same path: sharing it through a chooser and saving it with
 * logic.saveVideoToGallery. OnCreate keeps the path in a field, so both click handlers use it.
 * Pressing the up arrow stops playback before the screen closes.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// Plays the video of the "video" extra; Share sends it to another app, Save copies it to the gallery.
    /// </summary>
    [Activity(Label = "Share Video", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_video_share : AppCompatActivity
    {
        private string video;
        private VideoView videoView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_video_share);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            video = Intent.GetStringExtra("video");
            videoView = FindViewById<VideoView>(Resource.Id.videoView1);
            videoView.SetVideoPath(video);
            videoView.Start();
            FindViewById<Button>(Resource.Id.btnShare).Click += btnShare_Click;
            FindViewById<Button>(Resource.Id.btnSave).Click += btnSave_Click;
        }

        private void btnShare_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetType("video/mp4");
            // GetFileUri turns the file path into a content URI under the app's package name plus
            // ".fileprovider", so the path must lie in a folder that this provider exposes. The
            // read-permission flag lets the receiving app open the URI.
            intent.PutExtra(Intent.ExtraStream, fileProvider.GetFileUri(this, video));
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            StartActivity(Intent.CreateChooser(intent, "Share Video"));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            logic.saveVideoToGallery(video, this);
            logic.msg(this, "Video saved to gallery.", false);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                videoView.StopPlayback();
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
