/*
 * Reads the picture path, the target size and the save path from the intent, and turns back a
 * picture that will not decode or a size that is not positive. Otherwise it scales the picture,
 * crops it, writes it out, and then finishes with a result code.
 */
using System.IO;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;

namespace insuremax
{
    /// <summary>
    /// Scales the picture at "image-path" to cover "outputX" by "outputY", crops its centre to that
    /// size, saves it as JPEG at "save-path" and returns Ok.
    /// </summary>
    [Activity(Label = "Crop Image", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class CropImage : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            int outputX = Intent.GetIntExtra("outputX", 0);
            int outputY = Intent.GetIntExtra("outputY", 0);
            Bitmap source = BitmapFactory.DecodeFile(Intent.GetStringExtra("image-path"));
            if (source == null || outputX <= 0 || outputY <= 0)
            {
                logic.msg(this, "Unable to open the selected picture.", false);
                SetResult(Result.Canceled);
                Finish();
                return;
            }
            // The larger of the two ratios makes the scaled picture cover both target sides; for
            // example, 800x600 to 300x300 gives max(0.375, 0.5) = 0.5, so the picture becomes
            // 400x300.
            float scale = System.Math.Max((float)outputX / source.Width, (float)outputY / source.Height);
            // Max keeps each side at least as large as the target, so the crop below stays inside
            // the scaled bitmap.
            int width = System.Math.Max(outputX, (int)System.Math.Round(source.Width * scale));
            int height = System.Math.Max(outputY, (int)System.Math.Round(source.Height * scale));
            Bitmap scaled = Bitmap.CreateScaledBitmap(source, width, height, true);
            // These offsets centre the crop: in the 400x300 example it starts at x = 50, y = 0.
            Bitmap cropped = Bitmap.CreateBitmap(scaled, (width - outputX) / 2, (height - outputY) / 2, outputX, outputY);
            using (FileStream fs = new FileStream(Intent.GetStringExtra("save-path"), FileMode.Create, FileAccess.Write))
            {
                cropped.Compress(Bitmap.CompressFormat.Jpeg, 90, fs);
            }
            source.Dispose();
            scaled.Dispose();
            cropped.Dispose();
            SetResult(Result.Ok);
            Finish();
        }
    }
}
