using Android.App;
using Android.Support.V7.App;

namespace insuremax
{
    [Activity(Label = "Crop Image", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class CropImage : AppCompatActivity
    {
    }
}
