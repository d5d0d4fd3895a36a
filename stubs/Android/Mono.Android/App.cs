// Stands in for Mono.Android's Android.App: activities, dialogs, notifications and the [Activity] attribute.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }

        internal static string JavaName(Type type) => type.Namespace?.ToLowerInvariant() + "." + type.Name;
    }

    public enum Result { Canceled = 0, Ok = -1 }

    public static class Application
    {
        public static Context Context => AndroidHost.Device.AppContext;
    }

    public class Activity : ContextWrapper
    {
        public Activity() : base(null) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal View ContentView;
        internal IMenu OptionsMenu;

        public virtual string Title { get; set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public MenuInflater MenuInflater => new MenuInflater();
        public IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();

        internal void PerformCreate(Bundle b) => OnCreate(b);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformActivityResult(int code, Result result, Intent data) => OnActivityResult(code, result, data);

        public virtual void SetContentView(int layoutResID) => ContentView = new LayoutInflater(this).Inflate(layoutResID, null);

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);
        public View FindViewById(int id) => ContentView?.FindViewById<View>(id);

        public void RunOnUiThread(Action action) => AndroidHost.Device.RunOnUi(action);

        public void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.Device.StartActivity(this, intent, requestCode);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish() => AndroidHost.Device.Finish(this);
    }

    public abstract class Dialog : Java.Lang.Object, IDialogInterface
    {
        protected Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }
        internal bool Cancelable = true;
        public virtual void Show() { IsShowing = true; AndroidHost.Device.ShowDialog(this); }
        public void Dismiss() { IsShowing = false; AndroidHost.Device.HideDialog(this); }
        public void Hide() => Dismiss();
        /// <summary>
        /// Cancel only dismisses here; Android's Dialog.cancel also runs the cancel listener first.
        /// </summary>
        public void Cancel() => Dismiss();
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// The argument is ignored in this stub.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    public class AlertDialog : Dialog
    {
        internal readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();
        public string Message { get; protected set; }
        public string TitleText { get; protected set; }
        public View View { get; protected set; }

        public AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) { Message = message; AndroidHost.Device.Changed(); }
        public void SetTitle(string title) { TitleText = title; }
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Buttons[(DialogButtonType)whichButton] = (text, handler);

        public string ButtonText(DialogButtonType which) => Buttons.TryGetValue(which, out var b) ? b.text : null;

        /// <summary>Presses a button: its handler runs, then the dialog closes.</summary>
        public void Click(DialogButtonType which)
        {
            if (!Buttons.TryGetValue(which, out var b)) throw new InvalidOperationException("the dialog has no " + which + " button");
            // Dismiss runs before the handler here, so the handler sees IsShowing false; on
            // Android the click handler runs before the dialog is dismissed.
            Dismiss();
            b.handler?.Invoke(this, new DialogClickEventArgs((int)which));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[DialogButtonType.Positive] = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[DialogButtonType.Negative] = (text, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[DialogButtonType.Neutral] = (text, handler); return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetTitle(string title) { dialog.TitleText = title; return this; }
            public Builder SetView(View view) { dialog.View = view; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            /// <summary>
            /// Every call gives back the same dialog in this stub, unlike Android, where each
            /// create builds a new AlertDialog.
            /// </summary>
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        int progress;
        public int Progress { get => progress; set { progress = value; AndroidHost.Device.Changed(); } }
        /// <summary>
        /// The style is ignored in this stub.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var d = new ProgressDialog(context) { Indeterminate = indeterminate };
            d.SetTitle(title);
            d.SetMessage(message);
            d.Show();
            return d;
        }
    }

    public enum NotificationImportance { Default = 3, High = 4 }

    public enum NotificationVisibility { Private = 0, Public = 1 }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The importance is dropped and never stored, and the setters below do nothing.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public void EnableLights(bool lights) { }
        public void EnableVibration(bool vibration) { }
        public void SetSound(Android.Net.Uri sound, Java.Lang.Object attributes) { }
    }

    public class PendingIntent : Java.Lang.Object { }

    public class Notification : Java.Lang.Object
    {
        public string Title, Text, ChannelId;

        public class InboxStyle : Java.Lang.Object
        {
            /// <summary>
            /// Lines are dropped in this stub, unlike Android's InboxStyle, which shows them.
            /// </summary>
            public InboxStyle AddLine(string line) => this;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetChannelId(string id) { n.ChannelId = id; return this; }
            /// <summary>
            /// These settings are ignored in this stub and leave the notification unchanged.
            /// </summary>
            public Builder SetOnlyAlertOnce(bool b) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
            public Builder SetOngoing(bool b) => this;
            public Builder SetStyle(InboxStyle style) => this;
            public Builder SetContentIntent(PendingIntent intent) => this;
            public Builder SetAutoCancel(bool b) => this;
            public Notification Build() => n;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// No channel is registered in this stub.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { }
        /// <summary>
        /// Notify only records the id, title and text with the host; nothing is posted as it is on
        /// Android.
        /// </summary>
        public void Notify(int id, Notification notification) => AndroidHost.Device.Record("notification", "#" + id + " " + notification.Title + ": " + notification.Text);
        public void Cancel(int id) => AndroidHost.Device.Record("notification", "#" + id + " cancelled");
    }
}
