using Android.Content;
using Android.Support.V4.Content;

namespace insuremax
{
    /// <summary>
    /// Content URIs for the app's files, through the FileProvider that the manifest declares.
    /// </summary>
    public static class fileProvider
    {
        public static Android.Net.Uri GetFileUri(Context c, string path)
        {
            return FileProvider.GetUriForFile(c, c.PackageName + ".fileprovider", new Java.IO.File(path));
        }
    }
}
