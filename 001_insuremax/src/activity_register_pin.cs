using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    [Activity(Label = "Register by PIN", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_register_pin : AppCompatActivity
    {
    }
}
