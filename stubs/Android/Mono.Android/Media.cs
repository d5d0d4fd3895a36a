// Stands in for Mono.Android's Android.Media: a player that reads a video's size and duration with ffprobe.
using System;
using System.Diagnostics;
using System.Globalization;
using Android.Content;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        public interface IOnPreparedListener { void OnPrepared(MediaPlayer mp); }

        public bool Looping { get; set; }
        public int VideoWidth { get; private set; }
        public int VideoHeight { get; private set; }
        /// <summary>Milliseconds.</summary>
        public int Duration { get; private set; }

        /// <summary>
        /// The stub runs ffprobe at once and fills in the size and duration here. On Android these
        /// are only known after the player has been prepared.
        /// </summary>
        public void SetDataSource(string path)
        {
            var psi = new ProcessStartInfo("ffprobe") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var a in new[] { "-v", "error", "-select_streams", "v:0", "-show_entries", "stream=width,height:format=duration", "-of", "default=noprint_wrappers=1", path })
                psi.ArgumentList.Add(a);
            using (var p = Process.Start(psi))
            {
                foreach (var line in p.StandardOutput.ReadToEnd().Split('\n'))
                {
                    var kv = line.Trim().Split('=');
                    if (kv.Length != 2) continue;
                    if (kv[0] == "width") VideoWidth = int.Parse(kv[1]);
                    if (kv[0] == "height") VideoHeight = int.Parse(kv[1]);
                    if (kv[0] == "duration" && double.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) Duration = (int)(d * 1000);
                }
                p.WaitForExit();
            }
        }
    }

    public static class MediaScannerConnection
    {
        public interface IOnScanCompletedListener { }
        /// <summary>
        /// The stub only records the scan and never calls the callback. Android scans the files and
        /// reports each one to the listener.
        /// </summary>
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
            => AndroidHost.Device.Record("media", "scan " + string.Join(", ", paths));
    }

    public static class ThumbnailUtils
    {
        /// <summary>A frame of the video, taken with ffmpeg; null when it cannot be read.</summary>
        public static Android.Graphics.Bitmap CreateVideoThumbnail(string filePath, Android.Provider.ThumbnailKind kind)
        {
            string frame = System.IO.Path.GetTempFileName() + ".png";
            var psi = new ProcessStartInfo("ffmpeg") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (var a in new[] { "-y", "-v", "error", "-i", filePath, "-frames:v", "1", frame }) psi.ArgumentList.Add(a);
            using (var p = Process.Start(psi)) { p.StandardError.ReadToEnd(); p.WaitForExit(); }
            var bmp = Android.Graphics.BitmapFactory.DecodeFile(frame);
            if (System.IO.File.Exists(frame)) System.IO.File.Delete(frame);
            return bmp;
        }
    }
}
