/*
 * Resolves a chooser's content URI to a file path by asking the content resolver for the media
 * data column, falling back to the URI's own path.
 */
using Android.Content;
using Android.Database;
using Android.Provider;

namespace insuremax
{
    /// <summary>
    /// Turns a content URI from a chooser into the file's path, as activity_video_ads.getPath does.
    /// </summary>
    public static class fileHelper
    {
        public static string getPath(Context context, Android.Net.Uri uri)
        {
            string[] projection = { MediaStore.Images.Media.InterfaceConsts.Data };
            ICursor cursor = context.ContentResolver.Query(uri, projection, null, null, null);
            // With no cursor the resolver gave no answer for this URI, so the URI's raw path is
            // returned instead.
            if (cursor == null)
            {
                return uri.Path;
            }
            int column_index = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
            // Only the first row is read.
            cursor.MoveToFirst();
            string path = cursor.GetString(column_index);
            cursor.Close();
            return path;
        }
    }
}
