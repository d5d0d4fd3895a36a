using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    /// <summary>
    /// The home screen that the splash opens for a valid licence.
    /// </summary>
    [Activity(Label = "ZALROVIA InsureMax", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class MainActivity : AppCompatActivity
    {
        public static Activity act1;
    }
}
