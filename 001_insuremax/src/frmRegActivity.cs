using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    [Activity(Label = "Register Online", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class frmRegActivity : AppCompatActivity
    {
    }
}
