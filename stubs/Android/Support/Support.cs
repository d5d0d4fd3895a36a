// Stands in for the Xamarin.Android.Support libraries (v4, v7 AppCompat, Design): only what the app calls.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool HomeAsUp { get; private set; }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { HomeAsUp = showHomeAsUp; }
    }

    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }
        /// <summary>
        /// Ignores the toolbar and makes a new ActionBar on each call, so its Title never reaches
        /// Toolbar.Title; AppCompat instead wraps the given toolbar and sets that toolbar's title.
        /// </summary>
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) { SupportActionBar = new ActionBar(); }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        public AlertDialog(Context context) : base(context) { }

        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context) { }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public string Title { get; set; }
    }

    public class PopupMenu : Android.Widget.PopupMenu
    {
        public PopupMenu(Context context, View anchor) : base(context, anchor) { }
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults);
        }

        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
            => AndroidHost.Device.RequestPermissions(activity, permissions, requestCode);

        /// <summary>True after the user denied the permission once; false before any answer and after "don't ask again".</summary>
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
            => AndroidHost.Device.Rationale(permission);
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission)
            => AndroidHost.Device.IsGranted(permission) ? Permission.Granted : Permission.Denied;
    }

    public class FileProvider : Java.Lang.Object
    {
        /// <summary>A content URI for the file, for a provider authority that the manifest declares.</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            if (!AndroidHost.Device.Manifest.Authorities.Contains(authority))
                throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            // Maps any path under root, whatever its folder; the real FileProvider maps only files
            // inside the paths named in the provider's meta-data and throws for others.
            return Android.Net.Uri.Parse("content://" + authority + "/root" + string.Join("/", file.AbsolutePath.Split('/').Select(Uri.EscapeDataString)));
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;
        string text;
        public static Snackbar Make(View view, string text, int duration) => new Snackbar { text = text };
        public void Show() => AndroidHost.Device.Record("snackbar", text);
    }
}
