/*
 * Lets the user pick a video, draws a caption from their profile onto a chosen background image,
 * and joins the two into a new MP4 with FFmpeg, the image stacked under the video. OnCreate wires
 * the buttons, fills the background spinner from the downloaded files and plays any video passed
 * in the intent. Changes to text position, size, colour, background or text all run createImage
 * again, which draws the profile lines and logo onto the background and saves the result as
 * share.jpg in logic.sharePath. Once VideoView has prepared the clip, the listener stores its
 * MediaPlayer in a static field. BtnCreate_Click reads that player's width and duration to build
 * the command and to turn FFmpeg's log lines into percentage progress. On success the new file
 * goes to the share screen; on cancel or failure cancelVideoTask deletes it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Provider;
using Android.Support.V4.Content;
using Android.Support.V7.App;

using Cheesebaron.ColorPickers;

using AlertDialog = Android.Support.V7.App.AlertDialog;


namespace insuremax
{
    /// <summary>
    /// ConfigurationChanges lists orientation and screen size, so Android does not recreate the
    /// activity on rotation, and the playing video, text offsets and current image path are kept.
    /// </summary>
    [Activity(Label = "Promotional Video Ads", Icon = "@drawable/logo", MainLauncher = false, Theme = "@style/Theme.DesignPT", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class activity_video_ads : AppCompatActivity
    {
        /// <summary>
        /// Set on the VideoView in playVideo. It publishes the prepared player through the static
        /// mediaPlayer field, which BtnCreate_Click requires to be non-null, and makes playback
        /// loop.
        /// </summary>
        class OnPreparedListener : Java.Lang.Object, MediaPlayer.IOnPreparedListener
        {
            public void OnPrepared(MediaPlayer mp)
            {
                mediaPlayer = mp;
                mp.Looping = true;
            }
        }


        #region Controls

        VideoView videoView;

        string type;
        string image = string.Empty;
        string infoImage = string.Empty;
        /// <summary>
        /// Source video path, from the intent's "video" extra or from OnActivityResult.
        /// BtnCreate_Click strips double quotes from it before quoting it in the FFmpeg command.
        /// </summary>
        string filePath = string.Empty;

        /// <summary>
        /// Set by createImage to share.jpg under logic.sharePath after a successful draw, and
        /// passed to FFmpeg as the second input.
        /// </summary>
        string tempImage = "";

        /// <summary>
        /// Static and assigned only once a video is prepared. Until then it holds nothing: each
        /// new video clears it.
        /// </summary>
        public static MediaPlayer mediaPlayer;
        MediaController mController;

        ImageButton btnOpen;
        ImageButton btnSize;
        ImageButton btnLeft;
        ImageButton btnRight;
        ImageButton btnUp;
        ImageButton btnDown;
        ImageButton btnDownload;
        ImageButton btnMyVideos;
        ImageButton btnEdit;
        ImageView imageShare;

        Android.Graphics.Color color = Android.Graphics.Color.Black;
        /// <summary>
        /// Background image path, replaced by the spinner selection.
        /// </summary>
        string imageId = logic.dataPath + "PromotionalVideoAds/background/1.jpg";
        /// <summary>
        /// Caption metrics in pixels of the background bitmap. textX and textY place the first
        /// line's baseline and textGap separates lines. The arrow buttons move the text 5 px per
        /// press, and textGap is recomputed from textSize whenever the size changes.
        /// </summary>
        int textSize = 20;
        int textX = 10;
        int textY = 30;
        int textGap = 22;

        private string name, salutation;
        Spinner spinnerImages;
        string fileName = "";

        /// <summary>
        /// Caption text last built by createImage. It also pre-fills the Edit dialog.
        /// </summary>
        string profile;
        /// <summary>
        /// Set once the user saves text in the Edit dialog. From then on createImage uses
        /// logic.signature for registered users, whatever the INI fields hold.
        /// </summary>
        bool edited;

        /// <summary>
        /// A new source is created on every Create click, and cancelVideoTask cancels whichever one
        /// is current.
        /// </summary>
        private CancellationTokenSource cts;

        public static int videoWidth;

		#endregion

		#region FFMpegService

        public static int videoDuration;
        private Action<string> logger { get; set; }
        private Action<int, int> onProgress;
        /// <summary>
        /// Both are in centiseconds, as returned by parseTime: total comes from FFmpeg's Duration:
        /// line and current from each time= progress line.
        /// </summary>
        int total;
        int current;

        ISurfaceHolder holder;

		#endregion

		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_share_video_new);

			Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // type is only passed on to the My Videos list. If a video path is present, it is
            // played at the end of OnCreate.
            type = Intent.GetStringExtra("type");
            filePath = Intent.GetStringExtra("video");
            imageShare = FindViewById<ImageView>(Resource.Id.image);
            videoView = FindViewById<VideoView>(Resource.Id.videoView1);
            btnDownload = FindViewById<ImageButton>(Resource.Id.btnDownload);
            btnDownload.Click += BtnDownload_Click;
            btnMyVideos = FindViewById<ImageButton>(Resource.Id.btnMy);
            btnMyVideos.Click += BtnMyVideos_Click;
            FindViewById<ImageButton>(Resource.Id.btnColor).Click += BtnColor_Click;
            FindViewById<ImageButton>(Resource.Id.btnConvert).Click += BtnCreate_Click;
            btnOpen = FindViewById<ImageButton>(Resource.Id.btnOpen);
            btnOpen.Click += BtnOpen_Click;
            btnSize = FindViewById<ImageButton>(Resource.Id.btnsize);
            btnSize.Click += BtnSize_Click;
            btnLeft = FindViewById<ImageButton>(Resource.Id.btnLeft);
            btnLeft.Click += BtnLeft_Click;
            btnRight = FindViewById<ImageButton>(Resource.Id.btnRight);
            btnRight.Click += BtnRight_Click;
            btnUp = FindViewById<ImageButton>(Resource.Id.btnTop);
            btnUp.Click += BtnUp_Click;
            btnDown = FindViewById<ImageButton>(Resource.Id.btnBottom);
            btnDown.Click += BtnDown_Click;
            btnEdit = FindViewById<ImageButton>(Resource.Id.btnEdit);
            btnEdit.Click += BtnEdit_Click;

            spinnerImages = FindViewById<Spinner>(Resource.Id.spinnerBGImages);

            // With no downloaded backgrounds the spinner gets no adapter and createImage is not
            // run here. The default imageId path is then only drawn after a later edit or colour
            // change, once that file exists.
            List<ImageList> imagelist = getImages();
            if (imagelist.Count == 0)
            {
                // Download opens activity_import, and Cancel leaves the activity without
                // backgrounds.
                RunOnUiThread(() =>
                {
                    new AlertDialog.Builder(this)
                    .SetPositiveButton("Download", (s, args) =>
                    {
                        var c = new Intent(this, typeof(activity_import));
                        StartActivity(c);
                    })
                    .SetNegativeButton("Cancel", (s, args) =>
                    {

                    })
                    .SetTitle("Download Backgrounds")
                    .SetMessage("It seems you have not downloaded any backgrounds for video ads. Would you like to download videos or cancel to use default.")
                    .Show();
                });
            }
            else
            {
                // Each row carries its image path in the ImageID TextView, which
                // SpinnerImages_ItemSelected reads back.
                SpinnerAdapter sp = new SpinnerAdapter(this, imagelist);
                spinnerImages.Adapter = sp;
                spinnerImages.ItemSelected += SpinnerImages_ItemSelected;
                createImage();
            }

            if (!string.IsNullOrEmpty(filePath))
            {
                playVideo();
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            var editDialog = LayoutInflater.Inflate(Resource.Layout.sign_dialog, null);
            EditText txtText = editDialog.FindViewById<EditText>(Resource.Id.txtText);
            // The dialog starts from the caption createImage last built, so an edit starts from
            // what is shown.
            txtText.Text = profile;

            new AlertDialog.Builder(this)
            .SetPositiveButton("OK", (s, args) =>
            {
                // The text is stored in logic.signature, not in the INI fields; the redraw then
                // shows it.
                logic.signature = txtText.Text;
                edited = true;
                createImage();
            })
            .SetNegativeButton("Cancel", (s, args) =>
            {

            })
            .SetView(editDialog)
            .Show();
        }

        private void BtnMyVideos_Click(object sender, EventArgs e)
        {
            // Playback is stopped before leaving, and type is passed through to the list.
            stopVideo();
            Intent a = new Intent(this, typeof(activity_video_list));
            a.PutExtra("info", "My Videos");
            a.PutExtra("type", type);
            StartActivity(a);
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            // Unlike My Videos, this does not stop playback first.
            Intent a = new Intent(this, typeof(activity_video_list));
            a.PutExtra("info", "Downloaded Videos");
            StartActivity(a);
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            // Canvas y grows downward, so Down adds 5 and Up subtracts 5. The values are not
            // clamped, so text can move off the bitmap.
            textY += 5;
            createImage();
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            textY -= 5;
            createImage();
        }

        private void BtnRight_Click(object sender, EventArgs e)
        {
            // textX only matters when a logo is drawn, since without a logo each line is centred
            // and textX is ignored.
            textX += 5;
            createImage();
        }

        private void BtnLeft_Click(object sender, EventArgs e)
        {
            textX -= 5;
            createImage();
        }

        private void BtnSize_Click(object sender, EventArgs e)
        {
            PopupMenu menu = new PopupMenu(this, btnSize);
            // Builds eight entries, 5 to 40 in steps of 5. Each item's id is the size itself, and
            // k keeps the items in ascending order. The current size is marked (Selected) only if
            // it is one of these values.
            int k = 1;
            for (int i = 5; i <= 40; i += 5)
            {
                string txt = i.ToString();
                if (i == textSize)
                {
                    txt += " (Selected)";
                }
                menu.Menu.Add(0, i, k, txt);
                k += 1;
            }
            menu.MenuItemClick += Menu_MenuItemClick1;
            menu.Show();
        }

        private void Menu_MenuItemClick1(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            textSize = e.Item.ItemId;
            // Line spacing follows the size: for 25, 25 × 1.5 = 37.5, which rounds up to 38 px.
            textGap = Convert.ToInt32(Math.Ceiling(textSize * 1.5));
            createImage();
        }

		private async void BtnCreate_Click(object sender, EventArgs e)
        {
			// The dialog's Cancel button and both exception handlers cancel this source through
			// cancelVideoTask.
			cts = new System.Threading.CancellationTokenSource();

			try
            {
                // The name is kept in a field so cancelVideoTask can delete the partial output.
                fileName = "BL_" + logic.getTimeStamp() + ".mp4";

                // mediaPlayer is only set once the clip has been prepared, and its VideoWidth and
                // Duration are needed below.
                if (!string.IsNullOrEmpty(filePath) && mediaPlayer != null)
                {
                    // The MOBILE INI value becomes the watermark text. '^' is turned back into
                    // ':', and single quotes are removed because the text sits inside text='...'
                    // in the drawtext filter. An empty value selects the command without drawtext.
                    string options = logic.readINI("MOBILE").Replace("^", ":").Replace("'", "");
                    // Double quotes are removed because the path itself is wrapped in double
                    // quotes in the command.
                    string videoPath = filePath.Replace("\"", "");
                    string command = "";
                    if (string.IsNullOrEmpty(options))
                    {
                        // "scale=W:-2" fits the image to the video's width and keeps its aspect
                        // ratio with an even height. vstack needs both inputs to be the same
                        // width. The image is stacked below the video, -vsync 0 keeps the clip's
                        // own frames, and -y overwrites any existing output.
                        command = "-y -i \"" + videoPath + "\" -i " + tempImage + " -filter_complex \"[1:v]scale=" + mediaPlayer.VideoWidth + ":-2[bottom];[0:v][bottom]vstack\" -vsync 0 " + logic.sharePath + fileName;
                    }
                    else
                    {
                        // Same as above, plus the text from the MOBILE field drawn at 50% white
                        // opacity, centred on the stacked frame, and -vsync 0 as above.
                        command = "-y -i \"" + videoPath + "\" -i " + tempImage + " -filter_complex \"[1:v]scale=" + mediaPlayer.VideoWidth + ":-2[bottom];[0:v][bottom]vstack\",drawtext=\"" +
                                    logic.path + "arial.ttf:text='" + options + "':" +
                                    "fontcolor=white@0.5:fontsize=25:" +
                                     "x=(w-text_w)/2:" +
                                     "y=(h-text_h)/2\" -vsync 0 " +
                                     logic.sharePath + fileName;
                    }

                    // Back and outside touches do not close the dialog, so its Cancel button is
                    // the only way out, and that button cancels the token.
                    ProgressDialog dialog = new ProgressDialog(this);
                    dialog.SetTitle("Please wait, creating video.");
                    dialog.SetMessage("Video creation time depends on video quality and video duration. Please have patience.\n\nवीडियो निर्माण का समय वीडियो की गुणवत्ता और वीडियो अवधि पर निर्भर करता है। कृपया धैर्य रखें।");
                    dialog.Indeterminate = false;
                    dialog.SetProgressStyle(Android.App.ProgressDialogStyle.Horizontal);
                    dialog.SetCancelable(false);
                    dialog.SetButton((int)Android.Content.DialogButtonType.Positive, "Cancel", (s, args) =>
                    {
                        cancelVideoTask();
                    });
                    dialog.SetCanceledOnTouchOutside(false);
                    dialog.Progress = 0;
                    dialog.Show();

                    // MediaPlayer.Duration is in milliseconds. Dividing by 10 gives centiseconds,
                    // the unit parseTime returns, so current / totalDuration is the fraction of
                    // the clip done.
                    int totalDuration = mediaPlayer.Duration / 10;
                    int LastPre = 0;

                    // The callback receives each log line. The method treats a result of 0 as
                    // success.
                    int result = await Vivek.FFMpeg.Xamarin.FFMpegLibrary.Run(cts.Token, this, command, s =>
                    {
                        logger?.Invoke(s);
                        // A Duration: line sets total. Lines without the marker give -1 and leave
                        // total unchanged.
                        var durations = Extract(s, "Duration:", ",");
                        if (durations != -1)
                        {
                            total = durations;
                        }

                        durations = Extract(s, "time=", " bitrate=");
                        if (durations != -1)
                        {
                            current = durations;
                            onProgress?.Invoke(current, total);

                            // Example: a 30 s clip gives totalDuration 3000, and time=00:00:15.00
                            // parses to 1500, so 1500 / 3000 × 100 = 50%. The value is capped at
                            // 99, and the dialog is hidden without ever showing 100.
                            if (current > 0)
                            {
                                double perc = Convert.ToDouble(current) / Convert.ToDouble(totalDuration) * 100;
                                LastPre = Convert.ToInt32(Math.Round(perc, 0));
                                if(LastPre >= 100)
                                {
                                    LastPre = 99;
                                }
                                dialog.Progress = LastPre;
                            }
                        }
                    });

                    // Waits two seconds and then hides the dialog, on success and failure alike.
                    await Task.Delay(2000);
                    dialog.Hide();

                    // A zero result opens the share screen with the new file's path. Any other
                    // result is reported as a failure, and the output file is removed.
                    if (result == 0)
                    {
                        stopVideo();
                        Intent b = new Intent(this, typeof(activity_video_share));
                        b.PutExtra("video", logic.sharePath + fileName);
                        StartActivity(b);
                    }
                    else
                    {
                        cancelVideoTask(true);
                    }
                }
                else
                {
                    // Without a chosen and prepared video no command is built and no dialog is
                    // shown.
                    logic.smsg(btnDown, "Please select a video first", false);
                }
            }
            catch (System.OperationCanceledException)
            {
                // Reached when cancelling the token ends the run with an exception. The user is
                // told the run was cancelled, not that it failed.
                cancelVideoTask();
            }
            catch (System.Exception)
            {
                // Any other error is reported as a failure. Both handlers remove the partial
                // output through cancelVideoTask.
                cancelVideoTask(true);
            }
        }

        /// <summary>
        /// Cancels the current run if one was started, tells the user whether it failed or was
        /// cancelled, and deletes the file named by fileName in sharePath if it exists. Any error
        /// while messaging or deleting is swallowed.
        /// </summary>
        private void cancelVideoTask(bool failed = false)
        {
            if (cts != null)
            {
                cts.Cancel();
            }

            try
            {
                if (failed)
                {
                    RunOnUiThread(() =>
                    {
                        logic.msg(this, "Video creation failed, Please select anyother video.", false);
                    });
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        logic.msg(this, "Video creation cancelled.", false);
                    });
                }


                if (!string.IsNullOrEmpty(fileName) && File.Exists(logic.sharePath + fileName))
                {
                    File.Delete(logic.sharePath + fileName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the time between the start and end markers in centiseconds, or -1 when either
        /// marker is missing. For "Duration: 00:01:05.50, start:" with "Duration:" and ",", the
        /// slice is " 00:01:05.50", which gives 6500.
        /// </summary>
        public int Extract(string text, string start, string end)
        {
            var startIndex = text.IndexOf(start);
            if (startIndex != -1)
            {
                text = text.Substring(startIndex + start.Length);
                var endIndex = text.IndexOf(end);
                if (endIndex != -1)
                {
                    text = text.Substring(0, endIndex);
                    return parseTime(text);
                }
            }
            return -1;
        }

        /// <summary>
        /// Converts HH:MM:SS.ss to centiseconds (1 h = 360000, 1 min = 6000). The cast applies
        /// before the multiplication, so fractional seconds are dropped: 05.50 gives 500. Fewer
        /// than three parts throw IndexOutOfRangeException and non-numeric parts throw
        /// FormatException, and these propagate out of Extract.
        /// </summary>
        public int parseTime(string time)
        {
            time = time.Trim();
            var parts = time.Split(':');
            var hours = int.Parse(parts[0]);
            var minutes = int.Parse(parts[1]);
            var seconds = (int)float.Parse(parts[2]) * 100;
            return hours * 360000 + minutes * 6000 + seconds;
        }

        private void BtnColor_Click(object sender, EventArgs e)
        {
            // The picker opens on the current colour, and each ColorChanged event redraws the
            // caption.
            ColorPickerDialog dialog = new ColorPickerDialog(this, color);
            dialog.ColorChanged += RoundColorPickerDialog_ColorChanged;
            dialog.Show();
        }

        private void RoundColorPickerDialog_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            color = e.Color;
            createImage();
        }

        private void SpinnerImages_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The path comes from the row view's ImageID TextView, not from the adapter's list.
            imageId = e.View.FindViewById<TextView>(Resource.Id.ImageID).Text;
            createImage();
        }

        /// <summary>
        /// Draws the caption onto a fresh decode of the background, saves it as share.jpg and shows
        /// it. Each call starts again from the file at imageId, so earlier drawings do not pile up.
        /// Nothing is written if the profile is empty or the background cannot be decoded.
        /// </summary>
        private void createImage()
        {
            int width = 0;
            int height = 0;

            // The output folder is created before anything is written into it.
            if (!Directory.Exists(logic.sharePath))
            {
                Directory.CreateDirectory(logic.sharePath);
            }

            string logoFile = logic.getLogoFile();
            bool drawLogo = false;
            if (logic.isRegistered)
            {
                // '^' in stored INI values is turned back into ':'.
                string name = logic.readINI("NAME").Replace("^", ":");
                string designation = logic.readINI("DESIG").Replace("^", ":");
                string mobile = logic.readINI("MOBILE").Replace("^", ":");
                string email = logic.readINI("EMAIL").Replace("^", ":");
                profile = name + "\n" + designation + "\n" + mobile + "\n" + email;
                // Profiles shorter than 15 characters, such as those with empty INI fields and
                // only newlines, fall back to the saved signature, and so does the text from the
                // Edit dialog once it is saved there.
                if(profile.Length < 15 || edited)
                {
                    profile = logic.signature;
                }
            }
            else
            {
                // Unregistered users get sample text and a reminder message on every redraw, and
                // their logo below comes from the app resource, not from the logo file.
                profile = "Example Softworks Pvt. Ltd.\nWeb: www.company.example\nEmail: info@company.example\n" +
                    "Ph: 000-00000000, 00000000, 0000000000";
                RunOnUiThread(() =>
                {
                    logic.msg(this, "Please register ZALROVIA InsureMax to show your profile details.", false);
                });
            }

            if (!string.IsNullOrEmpty(profile))
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                // Decoding as mutable lets the Canvas draw straight onto this bitmap. The same
                // options are also used to decode the logo.
                options.InMutable = true;
                Bitmap sourceBitmap = BitmapFactory.DecodeFile(imageId, options);
                // Without a background, as before any is downloaded, there is nothing to draw on.
                if (sourceBitmap == null) return;
                width = sourceBitmap.Width;
                height = sourceBitmap.Height;

                Canvas canvas = new Canvas(sourceBitmap);
                Paint paint = new Paint(PaintFlags.AntiAlias);
                // The fonts are copied into logic.path before Typeface reads arial_reg.ttf from
                // there.
                logic.CopyFont(this, "arial_reg.ttf");
                logic.CopyFont(this);
                Typeface t = Typeface.CreateFromFile(logic.path + "arial_reg.ttf");
                paint.Color = color;
                paint.FakeBoldText = false;
                paint.LetterSpacing = 0.1f;
                paint.SetTypeface(t);

                string[] lines = profile.Split('\n');
                // A logo is drawn only when the logo file exists, even for unregistered users,
                // whose logo image comes from the resource.
                if (!string.IsNullOrEmpty(logoFile) && File.Exists(logoFile))
                {
                    Bitmap logo;
                    if (logic.isRegistered)
                    {
                        logo = BitmapFactory.DecodeFile(logoFile, options);
                    }
                    else
                    {
                        logo = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon_new, options);
                    }
                    // The bottom offset uses the unscaled height. For a 720 px background and a
                    // 120 px logo, y = 720 - 107 = 613. After shrinking by 20 px to 100 px, the
                    // logo spans 613 to 713, and x puts its right edge 5 px from the border.
                    int y = height - (logo.Height - 13);
                    logo = Bitmap.CreateScaledBitmap(logo, logo.Width - 20, logo.Height - 20, true);
                    // The rounded copy is drawn before the scaled logo is disposed.
                    canvas.DrawBitmap(getRoundedCornerBitmap(logo), width - logo.Width - 5, y, null);
                    Paint p = new Paint();
                    p.SetShader(new BitmapShader(logo, Shader.TileMode.Clamp, Shader.TileMode.Clamp));
                    drawLogo = true;
                    logo.Dispose();
                }
                paint.FakeBoldText = false;
                paint.TextSize = textSize;

                // With a logo, lines start at textX. Without one, each line is centred: on a 1280
                // px background a 300 px line starts at 640 - 150 = 490. Each following line moves
                // down by the gap.
                int x = textX;
                int y1 = textY;
                int gap = textGap;
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i == 1)
                    {
                        paint.FakeBoldText = false;
                    }
                    else
                    {
                        paint.FakeBoldText = false;
                    }
                    float txtSize = paint.MeasureText(lines[i]);
                    float drawx = sourceBitmap.Width / 2 - txtSize / 2;
                    if (drawLogo)
                    {
                        canvas.DrawText(lines[i], (int)x, y1, paint);
                    }
                    else
                    {
                        canvas.DrawText(lines[i], drawx, y1, paint);
                    }
                    y1 += gap;
                }
                // share.jpg is overwritten on each redraw at JPEG quality 100, and this path is
                // the image FFmpeg stacks under the video.
                tempImage = logic.sharePath + "share.jpg";
                FileStream fs = new FileStream(tempImage, FileMode.Create, FileAccess.ReadWrite);
                sourceBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, fs);
                canvas.Dispose();
                paint.Dispose();
                fs.Close();
                sourceBitmap.Dispose();
                // The preview is read back from the saved file, so it shows the same image FFmpeg
                // will receive.
                Bitmap newbmp = BitmapFactory.DecodeFile(tempImage);
                RunOnUiThread(() =>
                {
                    imageShare.SetImageBitmap(newbmp);
                    newbmp.Dispose();
                });
            }
        }

        void VideoView_Completion(object sender, EventArgs e)
        {
            videoView.Start();
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent();
            intent.SetType("video/*");
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select Video"), 1000);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled picker is ignored, and the current video is kept.
            if (resultCode == Result.Ok)
            {
                try
                {
                    // Request code 777 returns a file path in the "video" extra. Other codes, such
                    // as 1000 from the Open button, return a content URI that fileHelper.getPath
                    // resolves to a path.
                    if (requestCode == 777)
                    {
                        filePath = data.GetStringExtra("video");
                    }
                    else
                    {
                        filePath = fileHelper.getPath(this, data.Data);
                    }

                    playVideo();
                }
                catch (Exception ex)
                {
                    // Errors show the message and stack trace to the user, and the activity stays
                    // open.
                    logic.msg(this, ex.Message + ex.StackTrace, false);
                }
            }
        }

        void playVideo()
        {
            // Stops any current playback before switching to the new source, and drops the
            // old player so that only this video's player is read.
            stopVideo();
            mediaPlayer = null;

            // A new MediaController, anchored to the view, supplies the touch playback controls
            // for each video.
            mController = new MediaController(this);
            mController.SetAnchorView(videoView);
            videoView.SetVideoPath(filePath);
            videoView.SetMediaController(mController);
            videoView.Start();

            // The listener is set after Start. mediaPlayer stays null until preparation finishes,
            // and until then Create asks the user to select a video.
            videoView.SetOnPreparedListener(new OnPreparedListener());
            logic.smsg(videoView, "Touch video for playback options.", false);
        }

        public override void OnBackPressed()
        {
            // Playback is stopped before the activity finishes.
            stopVideo();
            Finish();
        }

        private void stopVideo()
        {
            // Playback is stopped only while the video is playing; a paused video is left as it
            // is.
            if (videoView.IsPlaying)
            {
                videoView.StopPlayback();
            }
        }

        /// <summary>
        /// Returns a new ARGB_8888 copy with 12 px rounded corners. A white rounded rectangle is
        /// drawn first, and SrcIn keeps the source pixels only where that rectangle is, so the
        /// corners stay transparent. The input bitmap is not changed.
        /// </summary>
        Bitmap getRoundedCornerBitmap(Bitmap bitmap)
        {
            Bitmap output = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(output);
            
            var paint = new Paint();
            var rect = new Rect(0, 0, bitmap.Width, bitmap.Height);
            var rectF = new RectF(rect);
            float roundPx = 12;
        
            paint.AntiAlias = true;
            canvas.DrawARGB(0, 0, 0, 0);
            paint.Color = Android.Graphics.Color.White;
            canvas.DrawRoundRect(rectF, roundPx, roundPx, paint);
        
            paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
            canvas.DrawBitmap(bitmap, rect, rect, paint);
        
            return output;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // The toolbar's up arrow closes the activity.
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Reads the Data column of the first row for the given URI, and returns null when the
        /// query yields no cursor.
        /// </summary>
        public string getPath(Android.Net.Uri uri)
        {
            string[] projection = { MediaStore.Images.Media.InterfaceConsts.Data };
            var cursor = ContentResolver.Query(uri, projection, null, null, null);
            if (cursor != null)
            {
                int column_index = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                cursor.MoveToFirst();
                return cursor.GetString(column_index);
            }
            else
                return null;
        }

        /// <summary>
        /// Lists each file in the background folder as a full path. Any error, such as a missing
        /// folder, gives an empty list, which OnCreate treats as no backgrounds downloaded.
        /// </summary>
        private List<ImageList> getImages()
        {
            List<ImageList> images = new List<ImageList>();
            try
            {
                // Path.Combine with a single argument returns that path unchanged.
                string path = System.IO.Path.Combine(logic.dataPath + "PromotionalVideoAds/background");
                DirectoryInfo dinfo = new DirectoryInfo(path);
                foreach (FileInfo file in dinfo.GetFiles())
                {
                    images.Add(new ImageList { ImageID = path + "/" + file.Name });
                }
            }
            catch
            {
            }

            return images;
        }
    }
}
