/*
 * Tests the promotional video feature. It builds an ad video from a background picture and a
 * chosen clip, draws profile text and a logo on the picture, lets the user move, recolour and edit
 * that text, and lists made and downloaded videos. Test inputs are made with the ffmpeg
 * command-line tool. Results are checked with ffprobe, MediaPlayer and SkiaSharp pixel reads of
 * share.jpg. StartApp clears the static activity_video_ads.mediaPlayer, which outlives a single
 * test, so that waits on a new player are not fooled by an earlier one. It also marks the app
 * unregistered.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using AndroidHost;
using insuremax;
using SkiaSharp;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>Promotional video ads and the video screens; ffmpeg comes with stubs/run.</summary>
    public class VideoAdsTests : Phone
    {
        /// <summary>
        /// The folder under logic.dataPath where backgrounds are read; the tests put their one
        /// picture there as 1.jpg.
        /// </summary>
        static string backgrounds => logic.dataPath + "PromotionalVideoAds/background";

        static void StartApp()
        {
            StartToRegistration();
            activity_video_ads.mediaPlayer = null;
            logic.isRegistered = false;
        }

        static void Ffmpeg(params string[] args)
        {
            // Standard error is redirected and read to the end before WaitForExit, so the process
            // cannot stall on a full pipe; "-v error -y" keeps output short and overwrites
            // existing files.
            var psi = new ProcessStartInfo("ffmpeg") { RedirectStandardError = true };
            foreach (var a in new[] { "-v", "error", "-y" }.Concat(args)) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            // A non-zero exit code fails the test right away, before any app code runs on a bad
            // input.
            Assert.Equal(0, p.ExitCode);
        }

        static void Background(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Writes a single gray 640x160 frame; the output format follows the path's extension.
            Ffmpeg("-f", "lavfi", "-i", "color=gray:s=640x160", "-frames:v", "1", path);
        }

        static activity_video_ads OpenAds() => (activity_video_ads)Device.Start(new Intent(Device.AppContext, typeof(activity_video_ads)));

        static void OpenVideo(string path)
        {
            Device.Tap("btnOpen");
            Assert.Equal("video/*", Device.PendingChooser);
            Device.Pick(path);
            // The player is created only after the picked video has been loaded, so this waits
            // until it exists.
            Assert.True(Device.WaitFor(() => activity_video_ads.mediaPlayer != null));
        }

        [Fact]
        public void Video_ad_stacks_the_picture_under_the_clip()
        {
            StartApp();
            Background(backgrounds + "/1.jpg");
            string clip = Path.Combine(Device.SdCard, "clip.mp4");
            Ffmpeg("-f", "lavfi", "-i", "testsrc=size=320x240:rate=10", "-t", "1", "-pix_fmt", "yuv420p", clip);
            logic.writeINI("MOBILE", "9000000001");

            string other = Path.Combine(Device.SdCard, "other.mp4");
            Ffmpeg("-f", "lavfi", "-i", "testsrc=size=160x120:rate=10", "-t", "1", "-pix_fmt", "yuv420p", other);

            OpenAds();
            OpenVideo(other);
            Device.Tap("btnOpen");
            // Holding Device.Ui keeps the UI from handling the pick between the two calls, so
            // btnConvert is tapped while no video counts as selected and a snackbar is shown
            // instead.
            lock (Device.Ui)
            {
                Device.Pick(clip);
                Device.Tap("btnConvert");
            }
            Assert.Equal("Please select a video first", Device.Events("snackbar").Last().text);
            // The player for the 320x240 clip reports a width of 320 and a duration of 1000 ms,
            // which is one second at 10 frames per second.
            Assert.True(Device.WaitFor(() => activity_video_ads.mediaPlayer?.VideoWidth == 320));
            Assert.Equal((320, 1000), (activity_video_ads.mediaPlayer.VideoWidth, activity_video_ads.mediaPlayer.Duration));
            Device.Tap("btnConvert");

            // Encoding can take long, hence the 120-second limit.
            Assert.True(Device.WaitFor(() => Device.Top is activity_video_share, 120000));
            string made = Device.Top.Intent.GetStringExtra("video");
            Assert.StartsWith(logic.sharePath + "BL_", made);
            var probe = new Android.Media.MediaPlayer();
            probe.SetDataSource(made);
            // The made video is square, 320 by 320.
            Assert.Equal((320, 320), (probe.VideoWidth, probe.VideoHeight));
            var frames = new ProcessStartInfo("ffprobe", $"-v error -select_streams v:0 -show_entries stream=nb_frames -of csv=p=0 \"{made}\"") { RedirectStandardOutput = true };
            using (var p = Process.Start(frames))
                Assert.Equal("10", p.StandardOutput.ReadToEnd().Trim());
            // Making the video leaves a font file under logic.path.
            Assert.True(File.Exists(logic.path + "arial.ttf"));
        }

        [Fact]
        public void Picture_has_the_text_and_logo_and_the_arrows_move_the_text()
        {
            StartApp();
            Background(backgrounds + "/1.jpg");
            Directory.CreateDirectory(logic.dataPath + "Profile");
            // The gray background doubles as the profile logo.
            File.Copy(backgrounds + "/1.jpg", logic.dataPath + "Profile/logo.jpg");

            OpenAds();
            Device.WaitIdle();
            // Unregistered, the screen shows this toast.
            Assert.Contains("Please register ZALROVIA InsureMax to show your profile details.", Toasts);
            string share = logic.sharePath + "share.jpg";
            // Returns the first column, from 0 to 199, that has a dark pixel (red below 60) in
            // rows 12 to 33 of share.jpg, which is where the first text line starts; it returns -1
            // if none is found.
            int Left()
            {
                Device.WaitIdle();
                using var bmp = SKBitmap.Decode(share);
                for (int x = 0; x < 200; x++)
                    for (int y = 12; y < 34; y++)
                        if (bmp.GetPixel(x, y).Red < 60) return x;
                return -1;
            }
            using (var bmp = SKBitmap.Decode(share))
            {
                Assert.Equal((640, 160), (bmp.Width, bmp.Height));
                Assert.True(bmp.GetPixel(595, 113).Red > 230, "the blank logo is drawn at the bottom right");
                // The middle bottom of the picture keeps the gray background, whose red value lies
                // between 100 and 160.
                Assert.InRange(bmp.GetPixel(300, 150).Red, 100, 160);
            }
            int before = Left();
            // The text starts 10 to 14 pixels from the left edge.
            Assert.InRange(before, 10, 14);
            Assert.Equal(640, Device.View<ImageView>("image").Image.Width);

            Device.Tap("btnRight");
            // One tap on btnRight moves the text 5 pixels to the right.
            Assert.Equal(before + 5, Left());

            Device.Tap("btnColor");
            var picker = Assert.IsType<Cheesebaron.ColorPickers.ColorPickerDialog>(Device.OpenDialog);
            // 0xFFFF0000 is opaque red; after OK the text area must hold a pixel with red above
            // 200 and green below 80.
            picker.Color = new Android.Graphics.Color(unchecked((int)0xFFFF0000));
            Device.Button(DialogButtonType.Positive);
            using (var bmp = SKBitmap.Decode(share))
                Assert.Contains(Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(12, 22).Select(y => bmp.GetPixel(x, y))), c => c.Red > 200 && c.Green < 80);
        }

        [Fact]
        public void Edited_text_replaces_the_profile_on_the_picture()
        {
            StartApp();
            Background(backgrounds + "/1.jpg");
            foreach (var (key, value) in new[] { ("NAME", "Asha Verma"), ("DESIG", "Insurance Advisor"), ("MOBILE", "9000000001"), ("EMAIL", "asha@agent.example") })
                logic.writeINI(key, value);
            logic.isRegistered = true;

            OpenAds();
            Device.WaitIdle();
            bool SecondLine()
            {
                using var bmp = SKBitmap.Decode(logic.sharePath + "share.jpg");
                // Looks for dark pixels in rows 40 to 53 across the full width, which is where a
                // second text line is drawn.
                return Enumerable.Range(0, 640).Any(x => Enumerable.Range(40, 14).Any(y => bmp.GetPixel(x, y).Red < 60));
            }
            Assert.True(SecondLine());

            Device.Tap("btnEdit");
            // The edit box starts with the name, designation, mobile and email joined by newlines.
            Assert.Equal("Asha Verma\nInsurance Advisor\n9000000001\nasha@agent.example", Device.View<EditText>("txtText").Text);
            // Leaving only the name removes the second line from the picture.
            Device.Type("txtText", "Asha Verma");
            Device.Button(DialogButtonType.Positive);
            Assert.False(SecondLine());
        }

        [Fact]
        public void Without_backgrounds_or_a_video_nothing_is_made()
        {
            StartApp();
            OpenAds();
            var dialog = (AlertDialog)Device.OpenDialog;
            // With no backgrounds the screen offers a download dialog; declining it and then
            // tapping btnRight must not crash, since Dispose checks for crashes.
            Assert.Equal("Download Backgrounds", dialog.TitleText);
            Device.Button(DialogButtonType.Negative);
            Device.Tap("btnRight");

            Device.Tap("btnConvert");
            Assert.Equal("Please select a video first", Device.Events("snackbar").Last().text);

            Device.Tap("btnDownload");
            // The download button opens the video list with "Downloaded Videos" as its info extra.
            Assert.Equal("Downloaded Videos", Device.Top.Intent.GetStringExtra("info"));
        }

        [Fact]
        public void A_video_ffmpeg_cannot_read_fails_and_leaves_no_file()
        {
            StartApp();
            Background(backgrounds + "/1.jpg");
            string broken = Path.Combine(Device.SdCard, "broken.mp4");
            File.WriteAllText(broken, "not a video");

            OpenAds();
            OpenVideo(broken);
            Device.Tap("btnConvert");
            Assert.True(Device.WaitFor(() => Toasts.Contains("Video creation failed, Please select anyother video."), 60000));
            // A failed conversion leaves no BL_ file in logic.sharePath.
            Assert.Empty(Directory.GetFiles(logic.sharePath, "BL_*"));
            Assert.IsType<activity_video_ads>(Device.Top);
        }

        [Fact]
        public void Video_lists_open_their_videos()
        {
            StartApp();
            // Made ads are BL_ files in logic.sharePath, while downloads sit under
            // PromotionalVideoAds.
            string ad = logic.sharePath + "BL_1.mp4", download = logic.dataPath + "PromotionalVideoAds/offer.mp4";
            Directory.CreateDirectory(Path.GetDirectoryName(download));
            Ffmpeg("-f", "lavfi", "-i", "testsrc=size=160x120:rate=5", "-t", "1", "-pix_fmt", "yuv420p", ad);
            File.Copy(ad, download);

            Device.Start(new Intent(Device.AppContext, typeof(activity_video_list)).PutExtra("info", "My Videos"));
            // Only BL_1.mp4 is listed under My Videos, since offer.mp4 is in another folder.
            Assert.Equal(1, Device.View<ListView>("lvObject").RowCount);
            Device.Item("lvObject", 0);
            Assert.Equal(ad, Assert.IsType<activity_video_share>(Device.Top).Intent.GetStringExtra("video"));
            Device.Tap("btnShare");
            var send = Device.Sent.Last();
            Assert.Equal(Intent.ActionSend, send.Action);
            Assert.Equal("video/mp4", send.Type);

            Device.Start(new Intent(Device.AppContext, typeof(activity_video_list)).PutExtra("info", "Downloaded Videos"));
            Assert.Equal("offer.mp4", Device.View<ListView>("lvObject").GetRowView(0).FindViewById<TextView>(Device.ResourceId("Id", "txtVideo")).Text);
            Device.Item("lvObject", 0);
            Assert.IsType<activity_video_ads>(Device.Top);
            // A downloaded video opens in the ad screen with its path loaded into the video view.
            Assert.Equal(download, Device.View<VideoView>("videoView1").VideoPath);
            Assert.True(Device.WaitFor(() => activity_video_ads.mediaPlayer?.VideoWidth == 160));
        }
    }
}
