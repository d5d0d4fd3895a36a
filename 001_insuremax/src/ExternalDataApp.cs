using Android.App;

namespace insuremax
{
    /// <summary>
    /// Hands files to the companion BDM app.
    /// </summary>
    public static class ExternalDataApp
    {
        public static void sendWhatsapp(Activity activity, string file, string type)
        {
        }
    }
}
