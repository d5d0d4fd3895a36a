using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    [Activity(Label = "Import Content", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_import : AppCompatActivity
    {
    }
}
