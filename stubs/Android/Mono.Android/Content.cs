// Stands in for Mono.Android's Android.Content, Android.Content.Res and Android.Content.PM.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string WindowService = "window";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string ConnectivityService = "connectivity";

        public virtual Context ApplicationContext => Application.Context;
        public virtual string PackageName => AndroidHost.Device.Manifest.Package;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual Resources Resources => Resources.Instance;
        public virtual AssetManager Assets => AssetManager.Instance;
        /// <summary>
        /// A new object is built on each read, and only DataDir is filled in.
        /// </summary>
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { DataDir = AndroidHost.Device.DataDir };

        /// <summary>
        /// Only the host's one media directory is returned.
        /// </summary>
        public virtual Java.IO.File[] GetExternalMediaDirs() => new[] { new Java.IO.File(AndroidHost.Device.MediaDir) };

        public virtual Java.Lang.Object GetSystemService(string name) => AndroidHost.Device.SystemService(name);

        public virtual void StartActivity(Intent intent) => AndroidHost.Device.StartActivity(this, intent, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>
        /// The intent is only recorded in this stub and is never delivered to receivers.
        /// </summary>
        public virtual void SendBroadcast(Intent intent) => AndroidHost.Device.Record("broadcast", intent.ToString());
    }

    public class ContextWrapper : Context
    {
        readonly Context baseContext;
        public ContextWrapper(Context context) { baseContext = context; }
        /// <summary>
        /// Only GetSystemService goes to the base context here, unlike Android's ContextWrapper,
        /// which hands every call to it; the other members read the host directly.
        /// </summary>
        public override Java.Lang.Object GetSystemService(string name) => baseContext != null ? baseContext.GetSystemService(name) : base.GetSystemService(name);
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        NoHistory = 0x40000000,
        NewTask = 0x10000000,
        ClearTop = 0x4000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { Component = type; }

        public Type Component { get; private set; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public string Package { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Extras[name] = value; return this; }
        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;
        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
        public object GetExtra(string name) => Extras.TryGetValue(name, out var v) ? v : null;

        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetPackage(string package) { Package = package; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Component != null) parts.Add("cmp=" + Component.Name);
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Package != null) parts.Add("pkg=" + Package);
            if (Flags != 0) parts.Add("flg=" + Flags);
            foreach (var e in Extras) parts.Add(e.Key + "=" + e.Value);
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, string className) { PackageName = context.PackageName; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
        public override string ToString() => PackageName + "/" + ClassName;
    }

    public class ActivityNotFoundException : Java.Lang.Exception { }

    public class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public void Put(string key, string value) => Values[key] = value;
        public void Put(string key, long value) => Values[key] = value;
    }

    /// <summary>Resolves the content URIs the host hands back from a chooser to their files.</summary>
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();

        /// <summary>
        /// Selection, arguments and sort order are ignored. The cursor has one row, in which only a
        /// "_data" column holds the host's path for the URI and every other column is null. If the
        /// host has no path for the URI, the result is null.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            string path = AndroidHost.Device.PathOf(uri);
            if (path == null) return null;
            var columns = projection ?? new[] { "_data" };
            return new Android.Database.MemoryCursor(columns, new List<object[]> { columns.Select(c => (object)(c == "_data" ? path : null)).ToArray() });
        }

        /// <summary>
        /// The insert is only recorded, and the given URI comes back unchanged, unlike Android,
        /// which returns the URI of the new row.
        /// </summary>
        public Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
        {
            AndroidHost.Device.Record("media", "insert " + uri + " " + string.Join(", ", values.Values.Select(v => v.Key + "=" + v.Value)));
            return uri;
        }
    }

    public interface IDialogInterface { void Dismiss(); void Cancel(); }

    public interface IDialogInterfaceOnCancelListener { void OnCancel(IDialogInterface dialog); }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        public string GetString(int id) => AndroidHost.Device.GetString(id);
    }

    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        /// <summary>
        /// Assets are read from an "Assets" folder under the host's app directory instead of from
        /// the package.
        /// </summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AndroidHost.Device.AppDir, "Assets", fileName));
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum Permission { Granted = 0, Denied = -1 }

    [Flags]
    public enum PackageInfoFlags { Activities = 0x1, Permissions = 0x1000 }

    public enum ComponentEnabledState { Default = 0, Enabled = 1, Disabled = 2 }

    [Flags]
    public enum ComponentEnableOption { DontKillApp = 1 }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string DataDir;
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName;
        public int VersionCode;
        public string VersionName;
        public IList<string> RequestedPermissions;
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        /// <summary>
        /// The flags are ignored. Any other installed package gets a fixed version code of 1 and
        /// the version name "1.0".
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var m = AndroidHost.Device.Manifest;
            if (packageName == m.Package)
                return new PackageInfo { PackageName = m.Package, VersionCode = m.VersionCode, VersionName = m.VersionName, RequestedPermissions = m.Permissions };
            if (AndroidHost.Device.Installed.Contains(packageName))
                return new PackageInfo { PackageName = packageName, VersionCode = 1, VersionName = "1.0" };
            throw new NameNotFoundException(packageName);
        }

        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);

        /// <summary>
        /// The call is only recorded, and no component state changes.
        /// </summary>
        public void SetComponentEnabledSetting(ComponentName name, ComponentEnabledState state, ComponentEnableOption flags)
            => AndroidHost.Device.Record("package", name + " " + state);
    }
}
