using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    [Activity(Label = "Renew Licence", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_renewal : AppCompatActivity
    {
    }
}
