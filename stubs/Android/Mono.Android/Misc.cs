// Stands in for Mono.Android's Android.Net, Android.Provider, Android.Telephony, Android.Manifest and Android.Resource.
using System;
using Android.Content;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;
        public string Path => System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? System.Uri.UnescapeDataString(u.AbsolutePath) : text;
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        /// <summary>
        /// This is always true in the stub, whatever the host's network state.
        /// </summary>
        public bool IsConnected => true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        public static class System
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? AndroidHost.Device.AndroidId : null;
        }

        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? AndroidHost.Device.AndroidId : null;
        }
    }

    public enum ThumbnailKind { MiniKind = 1, FullScreenKind = 2 }

    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static readonly Android.Net.Uri ExternalContentUri = Android.Net.Uri.Parse("content://media/external/images/media");

                public static class InterfaceConsts
                {
                    public const string Data = "_data";
                    public const string DateTaken = "datetaken";
                    public const string MimeType = "mime_type";
                }

                /// <summary>
                /// The stub only records the call and returns the collection URI. No image is
                /// stored, so the bitmap and description are never used, whereas Android returns
                /// the URI of the new row.
                /// </summary>
                public static string InsertImage(ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
                {
                    AndroidHost.Device.Record("media", "gallery image " + title);
                    return ExternalContentUri.ToString();
                }
            }
        }
    }
}

namespace Android.Telephony
{
    public enum SimState { Absent = 1, Ready = 5 }

    public class TelephonyManager : Java.Lang.Object
    {
        /// <summary>
        /// This is always Ready here; a device reports its actual SIM state.
        /// </summary>
        public SimState SimState => SimState.Ready;
        /// <summary>As on Android 10 and later, an app that is not privileged may not read the device id.</summary>
        public string DeviceId => throw new Java.Lang.SecurityException("getDeviceId: The user does not meet the requirements to access device identifiers.");
    }
}

namespace Android.Telephony
{
    public class SmsManager : Java.Lang.Object
    {
        public static SmsManager Default { get; } = new SmsManager();

        /// <summary>Recorded as sent.</summary>
        public void SendTextMessage(string destinationAddress, string scAddress, string text, Android.App.PendingIntent sentIntent, Android.App.PendingIntent deliveryIntent)
            => AndroidHost.Device.Record("sms", "to " + destinationAddress + ": " + text);
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string Internet = "android.permission.INTERNET";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string ReceiveBootCompleted = "android.permission.RECEIVE_BOOT_COMPLETED";
            public const string ForegroundService = "android.permission.FOREGROUND_SERVICE";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}
