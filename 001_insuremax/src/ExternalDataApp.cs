using Android.App;
using Android.Content;

namespace insuremax
{
    /// <summary>
    /// Hands files to the companion BDM app.
    /// </summary>
    public static class ExternalDataApp
    {
        /// <summary>
        /// Sends the file to the BDM app: a PDF for type "pdf", otherwise a JPEG picture.
        /// </summary>
        public static void sendWhatsapp(Activity activity, string file, string type)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetType(type == "pdf" ? "application/pdf" : "image/jpeg");
            intent.PutExtra(Intent.ExtraStream, fileProvider.GetFileUri(activity, file));
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetPackage(logic.packageApp);
            activity.StartActivity(intent);
        }
    }
}
