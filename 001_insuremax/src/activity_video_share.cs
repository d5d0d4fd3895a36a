using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    [Activity(Label = "Share Video", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_video_share : AppCompatActivity
    {
    }
}
