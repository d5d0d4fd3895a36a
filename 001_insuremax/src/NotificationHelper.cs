/*
 * Registers two silent notification channels, with no sound, lights or vibration, and builds and
 * posts notifications on them. The constructor creates both channels through the lazily fetched
 * system NotificationManager, so any instance can post on either channel. The channels differ only
 * in importance and lock-screen visibility. GetNotification1 targets the primary channel and, when
 * a tap intent is given, expands the body into one inbox line per newline. GetNotification2
 * targets the higher-importance secondary channel. Callers pass either returned builder to Notify
 * with an id, which builds and posts it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using System;

namespace insuremax
{
    public class NotificationHelper : ContextWrapper
    {
        /// <summary>
        /// Channel ids, used both in the Builder constructor and in SetChannelId, so a builder
        /// always stays on the channel it was created for.
        /// </summary>
        public const string PRIMARY_CHANNEL = "primary";
        public const string SECONDARY_CHANNEL = "secondary";
              
        /// <summary>
        /// Kept so the builders can decode the icon resource into a bitmap.
        /// </summary>
        Context context;
        private NotificationManager manager;
        /// <summary>
        /// Android keeps the importance and sound of a channel id that already exists, so changing
        /// those settings here does not alter channels already created on a device.
        /// </summary>
        public NotificationHelper(Context _context) : base(_context) {
            context = _context;
            NotificationChannel channel = new NotificationChannel(PRIMARY_CHANNEL, "Insuremax Downloads Service", Android.App.NotificationImportance.Default);
            channel.Description = "Insuremax Downloads Service";
            channel.EnableLights(false);
            channel.SetSound(null, null);
            channel.EnableVibration(false);
            // Private visibility hides the content on a secure lock screen; the secondary channel
            // uses Public, which shows it in full.
            channel.LockscreenVisibility = NotificationVisibility.Private;
            Manager.CreateNotificationChannel(channel);

            NotificationChannel channel2 = new NotificationChannel(SECONDARY_CHANNEL, "Insuremax Downloads Service", Android.App.NotificationImportance.High);
            channel2.Description = "Insuremax Downloads Service";
            channel2.EnableLights(false);
            channel2.SetSound(null, null);
            channel2.EnableVibration(false);
            channel2.LockscreenVisibility = NotificationVisibility.Public;
            Manager.CreateNotificationChannel(channel2);

        }
        /// <summary>
        /// Fetched on first use, which happens during the constructor, and reused after that.
        /// </summary>
        private NotificationManager Manager
        {
            get
            {
                if (manager == null)
                {
                    manager = (NotificationManager)GetSystemService(Context.NotificationService);
                }
                return manager;
            }
        }

        /// <summary>
        /// The same resource also serves as the large icon, decoded to a bitmap in each builder.
        /// </summary>
        private int SmallIcon
        {
            get
            {
                return Resource.Drawable.logo;
            }
        }

        public Notification.Builder GetNotification1(string title, string body, PendingIntent pendingIntent = null)
        {

            Bitmap bmp = BitmapFactory.DecodeResource(context.Resources, SmallIcon);
            if (pendingIntent != null)
            {
                Notification.InboxStyle style = new Notification.InboxStyle();
                // A body of "a\nb" becomes two inbox lines, "a" and "b"; SetContentText still
                // receives the whole body for the collapsed view.
                string[] lines = body.Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    style.AddLine(lines[i]);
                }
                return new Notification.Builder(ApplicationContext, PRIMARY_CHANNEL)
                    .SetContentTitle(title)
                    .SetChannelId(PRIMARY_CHANNEL)
                    .SetContentText(body)
                    .SetOngoing(false)
                    .SetStyle(style)
                    .SetSmallIcon(SmallIcon)
                    .SetLargeIcon(bmp)
                    .SetOnlyAlertOnce(true)
                    .SetContentIntent(pendingIntent)
                    .SetAutoCancel(true);
            }
            else
            {
                return new Notification.Builder(ApplicationContext, PRIMARY_CHANNEL)
                    .SetContentTitle(title)
                    .SetChannelId(PRIMARY_CHANNEL)
                    .SetContentText(body)
                    .SetOngoing(false)
                    .SetSmallIcon(SmallIcon)
                    .SetLargeIcon(bmp)
                    .SetOnlyAlertOnce(true)
                    .SetAutoCancel(true);
            }
        }

        public Notification.Builder GetNotification2(string title, string body)
        {
            Bitmap bmp = BitmapFactory.DecodeResource(context.Resources, SmallIcon);
            return new Notification.Builder(ApplicationContext, SECONDARY_CHANNEL)
                .SetContentTitle(title)
                .SetChannelId(SECONDARY_CHANNEL)
                .SetContentText(body)
                .SetOngoing(false)
                .SetSmallIcon(SmallIcon)
                .SetLargeIcon(bmp)
                .SetOnlyAlertOnce(true)
                .SetAutoCancel(true);

        }

        /// <summary>
        /// Posting again with an id already in use replaces that notification rather than adding
        /// another; the built Notification is returned to the caller.
        /// </summary>
        public Notification Notify(int id, Notification.Builder notification)
        {
            Notification builder = notification.Build();
            Manager.Notify(id, builder);
            return builder;
        }

    }

}
