// The host control surface of the Android stand-in (namespace AndroidHost): the part of the phone that
// the launcher, the touch screen and the user play, for examples/device and the tests.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Activity = Android.App.Activity;

namespace AndroidHost
{
    public class ManifestInfo
    {
        public string Package = "";
        public int VersionCode;
        public string VersionName = "";
        public List<string> Permissions = new List<string>();
        public List<string> Authorities = new List<string>();
    }

    public static class Device
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static readonly string[] NormalPermissions = { "android.permission.INTERNET", "android.permission.ACCESS_WIFI_STATE", "android.permission.ACCESS_NETWORK_STATE", "android.permission.RECEIVE_BOOT_COMPLETED", "android.permission.FOREGROUND_SERVICE" };

        /// <summary>Held by every UI action: lifecycle calls, RunOnUiThread, touches.</summary>
        public static readonly object Ui = new object();

        public static Assembly App { get; private set; }
        public static string AppDir => System.AppContext.BaseDirectory;
        public static string Folder { get; private set; }
        public static string SdCard => Path.Combine(Folder, "sdcard");
        public static string DataDir => Path.Combine(Folder, "data", "data", Manifest.Package);
        public static string MediaDir => Path.Combine(SdCard, "Android", "media", Manifest.Package);
        /// <summary>Stable for a phone: made from its folder.</summary>
        public static string AndroidId => Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(Folder))).Substring(0, 16).ToLowerInvariant();
        public static ManifestInfo Manifest { get; private set; } = new ManifestInfo();
        public static Context AppContext { get; } = new ApplicationContext();

        public static readonly List<Activity> Stack = new List<Activity>();
        /// <summary>Every activity started, in order.</summary>
        public static readonly List<Activity> History = new List<Activity>();
        /// <summary>Intents sent to other apps.</summary>
        public static readonly List<Intent> Sent = new List<Intent>();
        public static readonly HashSet<string> Installed = new HashSet<string>();
        static readonly List<(string kind, string text)> events = new List<(string, string)>();
        static int eventsRead;
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly HashSet<string> granted = new HashSet<string>(), deniedOnce = new HashSet<string>();
        static (Activity activity, string[] permissions, int code)? pendingPermission;
        static (Activity activity, int code, string type)? pendingChooser;
        static long lastChange;
        static int busy;
        static Dictionary<string, Dictionary<int, string>> names;

        /// <summary>Prepares a new phone in the folder with the app installed and nothing running.</summary>
        public static void Boot(Assembly app, string folder)
        {
            lock (Ui)
            {
                App = app;
                Folder = Path.GetFullPath(folder);
                var doc = XDocument.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml"));
                Manifest = new ManifestInfo
                {
                    Package = (string)doc.Root.Attribute("package"),
                    VersionCode = (int?)doc.Root.Attribute(A + "versionCode") ?? 1,
                    VersionName = (string)doc.Root.Attribute(A + "versionName") ?? "1.0",
                    Permissions = doc.Root.Elements("uses-permission").Select(e => (string)e.Attribute(A + "name")).ToList(),
                    Authorities = doc.Descendants("provider").Select(e => (string)e.Attribute(A + "authorities")).ToList()
                };
                foreach (var d in new[] { SdCard, DataDir, MediaDir }) Directory.CreateDirectory(d);
                Stack.Clear(); History.Clear(); Sent.Clear(); Installed.Clear();
                lock (events) { events.Clear(); eventsRead = 0; }
                dialogs.Clear(); granted.Clear(); deniedOnce.Clear();
                pendingPermission = null; pendingChooser = null; OpenPopup = null;
                names = null;
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
        }

        public static Activity Top { get { lock (Ui) return Stack.LastOrDefault(); } }
        public static Dialog OpenDialog { get { lock (Ui) return dialogs.LastOrDefault(); } }
        public static Android.Widget.PopupMenu OpenPopup { get; private set; }
        public static string PendingPermissions => pendingPermission == null ? null : string.Join(", ", pendingPermission.Value.permissions);
        public static string PendingChooser => pendingChooser?.type;

        // ---- the launcher ----

        /// <summary>Starts the MainLauncher activity, as a touch on the app's icon does.</summary>
        public static Activity Launch()
        {
            var main = App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return Start(new Intent(AppContext, main).SetFlags(ActivityFlags.NewTask));
        }

        public static Activity Start(Intent intent)
        {
            StartActivity(AppContext, intent, -1);
            lock (Ui) return History.LastOrDefault(a => a.GetType() == intent.Component);
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            // An intent with no component is never resolved to an app or an activity; it is only
            // recorded in Sent. Android would start a matching app, or throw
            // ActivityNotFoundException if none matched. Only a chooser around ActionGetContent
            // waits, for Pick.
            if (intent.Component == null)
            {
                var inner = intent.GetExtra(Intent.ExtraIntent) as Intent;
                if (inner?.Action == Intent.ActionGetContent && from is Activity a)
                {
                    pendingChooser = (a, requestCode, inner.Type);
                    Record("chooser", intent.GetExtra(Intent.ExtraTitle) + " (" + inner.Type + ")");
                    return;
                }
                lock (Sent) Sent.Add(inner ?? intent);
                Record("intent", (inner ?? intent).ToString());
                // Going to another app leaves a NoHistory activity, which then goes.
                lock (Ui) if (from is Activity f && f == Stack.LastOrDefault() && NoHistory(f)) Close(f, false);
                return;
            }
            lock (Ui)
            {
                var type = intent.Component;
                // The matching activity is closed as well and made anew, as Android does for the
                // standard launch mode. SingleTop, which on Android would hand the intent to the
                // old instance, is not looked at.
                if (intent.Flags.HasFlag(ActivityFlags.ClearTop))
                {
                    int i = Stack.FindLastIndex(x => x.GetType() == type);
                    if (i >= 0) foreach (var x in Stack.Skip(i).Reverse().ToList()) Close(x, false);
                }
                // The activity below is not paused before the new one is created, unlike Android,
                // which pauses it first.
                var below = Stack.LastOrDefault();
                var act = (Activity)Activator.CreateInstance(type);
                act.Intent = intent;
                act.Caller = from as Activity;
                act.RequestCode = requestCode;
                act.Title = type.GetCustomAttribute<ActivityAttribute>()?.Label ?? type.Name;
                Stack.Add(act);
                History.Add(act);
                Changed();
                bool created = false;
                RunOnUi(() =>
                {
                    act.PerformCreate(null);
                    created = true;
                    if (act.IsFinishing) return;
                    var menu = new Android.Views.Menu();
                    act.OnCreateOptionsMenu(menu);
                    act.OptionsMenu = menu;
                    act.PerformStart();
                    act.PerformResume();
                });
                // An exception in OnCreate leaves created false, so only this activity is closed
                // and the crash is recorded; Android would end the app's process.
                if (!created) Close(act, false);
                if (below != null && !below.IsFinishing && (NoHistory(below)) && Stack.Contains(act)) Close(below, false);
            }
        }

        static bool NoHistory(Activity a) => a.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true || a.Intent.Flags.HasFlag(ActivityFlags.NoHistory);

        internal static void Finish(Activity a) { lock (Ui) Close(a, true); }

        static void Close(Activity a, bool deliver)
        {
            if (a.IsFinishing) return;
            a.IsFinishing = true;
            bool wasTop = Stack.LastOrDefault() == a;
            Stack.Remove(a);
            Changed();
            RunOnUi(() =>
            {
                // Pause is followed directly by destroy, with no stop step, whereas Android calls
                // OnStop between them. Pause also runs for an activity that finished inside
                // OnCreate and was never resumed.
                a.PerformPause();
                a.PerformDestroy();
                if (deliver && a.Caller != null && a.RequestCode >= 0 && Stack.Contains(a.Caller))
                    a.Caller.PerformActivityResult(a.RequestCode, a.ResultCode, a.ResultData);
                // The uncovered activity gets only a resume, not the restart and start that
                // Android also sends. It gets none at all when the close does not deliver, as
                // after ClearTop, NoHistory or a failed create.
                if (deliver && wasTop && Stack.Count > 0) Stack.Last().PerformResume();
            });
        }

        // ---- the touch screen ----

        public static View ContentView(Activity a) => a.ContentView;
        public static IMenu OptionsMenu(Activity a) => a.OptionsMenu;

        public static T View<T>(string idName) where T : View
        {
            lock (Ui)
            {
                var v = Top?.FindViewById<T>(ResourceId("Id", idName));
                if (v == null && OpenDialog is AlertDialog d) v = d.View?.FindViewById<T>(ResourceId("Id", idName));
                return v ?? throw new InvalidOperationException("no view '" + idName + "' on the screen");
            }
        }

        public static void Tap(string idName) { var v = View<View>(idName); RunOnUi(() => v.PerformClick()); }

        public static void Type(string idName, string text) { var v = View<Android.Widget.TextView>(idName); RunOnUi(() => v.Text = text); }

        /// <summary>Touches row N of a list or spinner.</summary>
        public static void Item(string idName, int position)
        {
            var v = View<Android.Widget.AdapterView>(idName);
            if (position < 0 || position >= v.RowCount) throw new InvalidOperationException("no row " + position);
            if (v is Android.Widget.ListView l) RunOnUi(() => l.PerformItemClick(l.GetRowView(position), position, position));
            else if (v is Android.Widget.Spinner s) RunOnUi(() => s.SetSelection(position));
        }

        /// <summary>Chooses an item of the options menu or the open popup menu by its id name (or number); "home" is the up arrow.</summary>
        public static void Menu(string idName)
        {
            var p = OpenPopup;
            if (p != null)
            {
                var chosen = p.Menu.Items.FirstOrDefault(i => i.ItemId.ToString() == idName || i.Title == idName) ?? throw new InvalidOperationException("no popup item '" + idName + "'");
                RunOnUi(() => p.Choose(chosen));
                return;
            }
            var top = Top ?? throw new InvalidOperationException("no activity is open");
            IMenuItem item = idName == "home" ? new MenuItem { ItemId = Android.Resource.Id.Home }
                : top.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == ResourceId("Id", idName)) ?? throw new InvalidOperationException("no menu item '" + idName + "'");
            RunOnUi(() => top.OnOptionsItemSelected(item));
        }

        public static void Button(DialogButtonType which)
        {
            var d = (AlertDialog)OpenDialog ?? throw new InvalidOperationException("no dialog is open");
            if (d.ButtonText(which) == null) throw new InvalidOperationException("the dialog has no " + which + " button");
            RunOnUi(() => d.Click(which));
        }

        public static void Back()
        {
            var d = OpenDialog;
            var top = Top;
            // Back closes the open dialog or presses back on the top activity but leaves an open
            // popup menu, which Android's back key would dismiss.
            RunOnUi(() => { if (d != null) d.Dismiss(); else top?.OnBackPressed(); });
        }


        // ---- the system: permissions, choosers, packages ----

        public static bool IsGranted(string permission) => Manifest.Permissions.Contains(permission) && (NormalPermissions.Contains(permission) || granted.Contains(permission));
        public static bool Rationale(string permission) => deniedOnce.Contains(permission);

        internal static void RequestPermissions(Activity activity, string[] permissions, int code)
        {
            // Every request waits for Grant or Deny, even for normal permissions or ones already
            // granted, which Android answers at once without asking.
            pendingPermission = (activity, permissions, code);
            Record("permission", "requested: " + string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1))));
        }

        /// <summary>Answers the open permission request: a permission the manifest lacks is always denied.</summary>
        public static void Grant() => Answer(true, false);

        public static void Deny(bool dontAskAgain = false) => Answer(false, dontAskAgain);

        static void Answer(bool allow, bool dontAskAgain)
        {
            var (activity, permissions, code) = pendingPermission ?? throw new InvalidOperationException("no permission request is open");
            pendingPermission = null;
            var results = new Permission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++)
            {
                string p = permissions[i];
                bool ok = allow && Manifest.Permissions.Contains(p);
                results[i] = ok ? Permission.Granted : Permission.Denied;
                if (ok) granted.Add(p);
                else if (dontAskAgain) deniedOnce.Remove(p);
                else deniedOnce.Add(p);
            }
            RunOnUi(() => activity.OnRequestPermissionsResult(code, permissions, results));
        }

        /// <summary>Answers the open chooser with a file, handed back as a content URI.</summary>
        public static void Pick(string path)
        {
            var (activity, code, type) = pendingChooser ?? throw new InvalidOperationException("no chooser is open");
            pendingChooser = null;
            var data = new Intent().SetData(Android.Net.Uri.Parse("content://androidhost.documents/document/" + Uri.EscapeDataString(Path.GetFullPath(path))));
            RunOnUi(() => activity.PerformActivityResult(code, Result.Ok, data));
        }

        internal static string PathOf(Android.Net.Uri uri)
        {
            string s = uri.ToString();
            foreach (var prefix in new[] { "content://androidhost.documents/document/", "file://" })
                if (s.StartsWith(prefix)) return Uri.UnescapeDataString(s.Substring(prefix.Length));
            int root = s.IndexOf("/root/");
            return s.StartsWith("content://") && root > 0 ? Uri.UnescapeDataString(s.Substring(root + 5)) : null;
        }

        public static void Install(string package) { Installed.Add(package); Record("package", "installed " + package); }

        internal static Java.Lang.Object SystemService(string name)
        {
            switch (name)
            {
                // Only these four services exist. Any other name, such as Context.AudioService,
                // gives null, where Android returns that service's manager.
                case Context.WindowService: return new WindowManager();
                case Context.NotificationService: return new NotificationManager();
                case Context.TelephonyService: return new Android.Telephony.TelephonyManager();
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                default: return null;
            }
        }

        // ---- dialogs and what happened ----

        internal static void ShowDialog(Dialog d) { lock (Ui) { dialogs.Remove(d); dialogs.Add(d); } Changed(); }
        internal static void HideDialog(Dialog d) { lock (Ui) dialogs.Remove(d); Changed(); }
        internal static void ShowPopup(Android.Widget.PopupMenu p) { OpenPopup = p; Changed(); }
        internal static void HidePopup(Android.Widget.PopupMenu p) { if (OpenPopup == p) OpenPopup = null; Changed(); }

        /// <summary>Records what the user or the host sees: toasts, snackbars, log lines, intents, notifications.</summary>
        public static void Record(string kind, string text) { lock (events) events.Add((kind, text)); Changed(); }

        public static List<(string kind, string text)> Events(string kind = null) { lock (events) return events.Where(e => kind == null || e.kind == kind).ToList(); }

        /// <summary>What happened since the last call.</summary>
        public static List<(string kind, string text)> TakeEvents() { lock (events) { var r = events.Skip(eventsRead).ToList(); eventsRead = events.Count; return r; } }

        static void Crash(Exception e) => Record("crash", (e is TargetInvocationException t ? t.InnerException : e).ToString());

        // ---- threads ----

        /// <summary>Runs app code as the UI thread does: under the UI lock, with the UI's synchronization
        /// context (so that awaits come back to it); what it throws is recorded as a crash.</summary>
        internal static void RunOnUi(Action action)
        {
            lock (Ui)
            {
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(UiContext.Instance);
                try { action(); }
                catch (Exception e) { Crash(e); }
                finally { SynchronizationContext.SetSynchronizationContext(previous); }
            }
            Changed();
        }

        class UiContext : SynchronizationContext
        {
            public static readonly UiContext Instance = new UiContext();
            /// <summary>
            /// Each posted callback goes to the thread pool and then takes the UI lock, so posts
            /// may not run in the order they came, unlike on Android's main looper.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Background(() => RunOnUi(() => d(state)));
            public override void Send(SendOrPostCallback d, object state) => RunOnUi(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        internal static void Background(Func<Task> work)
        {
            Interlocked.Increment(ref busy);
            Task.Run(async () => { try { await work(); } catch (Exception e) { Crash(e); } finally { Interlocked.Decrement(ref busy); Changed(); } });
        }

        internal static void Background(Action work) => Background(() => { work(); return Task.CompletedTask; });

        /// <summary>Counts work that runs outside the app's threads (a process), so that WaitIdle waits for it.</summary>
        internal static void Working(int delta) { Interlocked.Add(ref busy, delta); Changed(); }

        public static void Changed() => Interlocked.Exchange(ref lastChange, Stopwatch.GetTimestamp());

        /// <summary>Waits until the background work settles: nothing changed on the screen for a while.</summary>
        public static void WaitIdle(int quietMs = 700, int timeoutMs = 60000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                Thread.Sleep(50);
                if (busy == 0 && ThreadPool.PendingWorkItemCount == 0 && Stopwatch.GetElapsedTime(Interlocked.Read(ref lastChange)).TotalMilliseconds > quietMs) return;
            }
        }

        /// <summary>Waits until the condition holds; false when it did not within the time.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                lock (Ui) if (condition()) return true;
                Thread.Sleep(20);
            }
            lock (Ui) return condition();
        }

        // ---- resources ----

        static Dictionary<string, Dictionary<int, string>> Names()
        {
            if (names != null) return names;
            var r = App.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null);
            return names = r.GetNestedTypes().ToDictionary(c => c.Name, c => c.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(int)).GroupBy(f => (int)f.GetValue(null)).ToDictionary(g => g.Key, g => g.First().Name));
        }

        public static string ResourceName(string kind, int id)
            => Names().TryGetValue(kind, out var d) && d.TryGetValue(id, out var n) ? n : (kind == "Id" && id == Android.Resource.Id.Home ? "home" : id.ToString());

        public static int ResourceId(string kind, string name)
        {
            if (Names().TryGetValue(kind, out var d)) foreach (var kv in d) if (kv.Value == name) return kv.Key;
            throw new KeyNotFoundException("no " + kind + " resource '" + name + "'");
        }

        static Dictionary<string, string> strings;

        public static string GetString(int id)
        {
            // Only Resources/values/strings.xml is read, with no locale folders, and only the \'
            // and \n escapes are undone. A missing name throws KeyNotFoundException, where Android
            // throws Resources.NotFoundException.
            strings ??= XDocument.Load(Path.Combine(AppDir, "Resources", "values", "strings.xml")).Root.Elements("string")
                .ToDictionary(e => (string)e.Attribute("name"), e => e.Value.Replace("\\'", "'").Replace("\\n", "\n"));
            return strings[ResourceName("String", id)];
        }

        internal static string ResolveText(string value) => value != null && value.StartsWith("@string/") ? GetString(ResourceId("String", value.Substring(8))) : value;

        class ApplicationContext : Context { }
    }
}
