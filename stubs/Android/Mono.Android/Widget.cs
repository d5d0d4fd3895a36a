// Stands in for Mono.Android's Android.Widget: the widgets, adapters, toasts and popup menus the app uses.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        string text = "";
        public virtual string Text { get => text; set { text = value ?? ""; AndroidHost.Device.Changed(); } }
        public string Hint { get; set; }
        public Android.Graphics.PaintFlags PaintFlags { get; set; }
        /// <summary>
        /// Ignores the color; on Android this sets the color of the text.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
    }

    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public IListAdapter Adapter { get; set; }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { Click += (s, e) => Checked = !Checked; }
        public bool Checked { get; set; }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        /// <summary>What the view shows: a copy of the bitmap set on it, or the drawable's resource id.</summary>
        public Android.Graphics.Bitmap Image { get; private set; }
        public int ImageResource { get; private set; }

        /// <summary>
        /// Android keeps the given bitmap itself rather than a copy.
        /// </summary>
        public void SetImageBitmap(Android.Graphics.Bitmap bm) { Image = bm?.Copy(); ImageResource = 0; AndroidHost.Device.Changed(); }
        public void SetImageResource(int resId) { ImageResource = resId; Image = null; AndroidHost.Device.Changed(); }
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class ProgressBar : View { public ProgressBar(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() => AndroidHost.Device.Changed();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly IList<T> items;
        /// <summary>
        /// The row layout id is ignored: each GetView call builds a new plain TextView, where
        /// Android's ArrayAdapter inflates that layout and reuses convertView.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) { this.context = context; items = objects; }
        public override T this[int position] => items[position];
        public override int Count => items.Count;
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(context) { Text = items[position]?.ToString() };
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }

        internal IAdapter RawAdapter;

        /// <summary>The row's view as its adapter builds it.</summary>
        public View GetRowView(int position) => RawAdapter.GetView(position, null, this);
        public int RowCount => RawAdapter?.Count ?? 0;
    }

    public class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public IListAdapter Adapter { get => (IListAdapter)RawAdapter; set { RawAdapter = value; AndroidHost.Device.Changed(); } }

        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        /// <summary>As on Android, a spinner with rows selects the first one once it is laid out.</summary>
        public ISpinnerAdapter Adapter
        {
            get => (ISpinnerAdapter)RawAdapter;
            set
            {
                RawAdapter = value;
                AndroidHost.Device.Changed();
                if (value != null && value.Count > 0) AndroidHost.Device.Background(() => AndroidHost.Device.RunOnUi(() => SetSelection(0)));
            }
        }
        public int SelectedItemPosition { get; private set; }

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            // Fires ItemSelected at once, on every call, with the position as the id. Android's
            // spinner reports the selection later, only when the position has changed, and with
            // the adapter's item id.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetRowView(position), position, position));
        }
    }

    public class MediaController : View
    {
        public MediaController(Context context) : base(context) { }
        /// <summary>
        /// Does nothing; on Android this anchors the controller's bar to the given view.
        /// </summary>
        public void SetAnchorView(View view) { }
    }

    public class VideoView : View
    {
        public VideoView(Context context) : base(context) { }
        public string VideoPath { get; private set; }
        public bool IsPlaying { get; private set; }
        Android.Media.MediaPlayer.IOnPreparedListener listener;

        public void SetVideoPath(string path) { VideoPath = path; }
        /// <summary>
        /// Ignored; on Android this shows the given controller for the video.
        /// </summary>
        public void SetMediaController(MediaController controller) { }
        public void Start() { IsPlaying = VideoPath != null; AndroidHost.Device.Changed(); }
        public void StopPlayback() { IsPlaying = false; }

        /// <summary>Prepares the video off the UI thread (ffprobe reads its size and duration), then tells the listener.</summary>
        public void SetOnPreparedListener(Android.Media.MediaPlayer.IOnPreparedListener l)
        {
            listener = l;
            string path = VideoPath;
            AndroidHost.Device.Background(() =>
            {
                var mp = new Android.Media.MediaPlayer();
                mp.SetDataSource(path);
                AndroidHost.Device.RunOnUi(() => listener.OnPrepared(mp));
            });
        }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;
        /// <summary>
        /// The duration is ignored, and Show records the text rather than displaying it.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() => AndroidHost.Device.Record("toast", text);
    }

    public class PopupMenu : Java.Lang.Object
    {
        /// <summary>
        /// Context and anchor are ignored; Show hands the menu to the host instead of placing it at
        /// the anchor.
        /// </summary>
        public PopupMenu(Context context, View anchor) { }
        public IMenu Menu { get; } = new Android.Views.Menu();
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public void Show() => AndroidHost.Device.ShowPopup(this);

        /// <summary>Chooses an item, as a touch on it does.</summary>
        public void Choose(IMenuItem item)
        {
            AndroidHost.Device.HidePopup(this);
            MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item) { Item = item; }
            public IMenuItem Item { get; }
        }
    }
}
