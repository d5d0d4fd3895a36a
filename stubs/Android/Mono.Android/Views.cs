// Stands in for Mono.Android's Android.Views: views built from the app's layout XML, menus, the window manager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }
        /// <summary>
        /// The stub gives every view fixed sizes, 1080 by 200, before any layout pass. Android
        /// views measure 0 until they have been laid out.
        /// </summary>
        public int Width { get; set; } = 1080;
        public int Height { get; set; } = 200;
        internal int BackgroundResource;
        public event EventHandler Click;

        public bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual T FindViewById<T>(int id) where T : View => Id == id ? this as T : null;
        public View FindViewById(int id) => FindViewById<View>(id);
        public void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        /// <summary>
        /// This does nothing here, so the colour is not stored.
        /// </summary>
        public void SetBackgroundColor(Android.Graphics.Color color) { }
        public virtual void Draw(Android.Graphics.Canvas canvas) { }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        public readonly List<View> Children = new List<View>();
        public void AddView(View child) => Children.Add(child);
        public void RemoveAllViews() => Children.Clear();
        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => Children[index];

        public override T FindViewById<T>(int id)
        {
            var self = base.FindViewById<T>(id);
            if (self != null) return self;
            foreach (var c in Children)
            {
                var found = c.FindViewById<T>(id);
                if (found != null) return found;
            }
            return null;
        }
    }

    /// <summary>Builds views from Resources/layout/NAME.xml by tag, each with the id of its android:id.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>
        /// The stub always returns the inflated view, even when it is attached to root. Android
        /// returns root in that case.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string name = AndroidHost.Device.ResourceName("Layout", resource);
            string file = Path.Combine(AndroidHost.Device.AppDir, "Resources", "layout", name + ".xml");
            var view = Build(XDocument.Load(file).Root);
            if (root != null && attachToRoot) root.AddView(view);
            return view;
        }

        View Build(XElement e)
        {
            string tag = e.Name.LocalName;
            tag = tag.Substring(tag.LastIndexOf('.') + 1);
            View v;
            switch (tag)
            {
                case "TextView": v = new TextView(context); break;
                case "Button": v = new Button(context); break;
                case "EditText": v = new EditText(context); break;
                case "AutoCompleteTextView": v = new AutoCompleteTextView(context); break;
                case "CheckBox": v = new CheckBox(context); break;
                case "ImageView": v = new ImageView(context); break;
                case "ImageButton": v = new ImageButton(context); break;
                case "ListView": v = new ListView(context); break;
                case "Spinner": v = new Spinner(context); break;
                case "ProgressBar": v = new ProgressBar(context); break;
                case "LinearLayout": v = new LinearLayout(context); break;
                case "WebView": v = new Android.Webkit.WebView(context); break;
                case "VideoView": v = new VideoView(context); break;
                case "Toolbar": v = new Android.Support.V7.Widget.Toolbar(context); break;
                // Unknown tags become a plain ViewGroup or View here, and only the id, visibility,
                // text, hint, checked and src attributes are read. Android instantiates the named
                // class, and throws InflateException if that class cannot be found.
                default: v = e.HasElements ? new ViewGroup(context) : new View(context); break;
            }
            string id = (string)e.Attribute(A + "id");
            if (id != null) v.Id = AndroidHost.Device.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            switch ((string)e.Attribute(A + "visibility"))
            {
                case "gone": v.Visibility = ViewStates.Gone; break;
                case "invisible": v.Visibility = ViewStates.Invisible; break;
            }
            if (v is TextView t)
            {
                t.Text = AndroidHost.Device.ResolveText((string)e.Attribute(A + "text")) ?? "";
                t.Hint = AndroidHost.Device.ResolveText((string)e.Attribute(A + "hint"));
            }
            if (v is CompoundButton cb) cb.Checked = (string)e.Attribute(A + "checked") == "true";
            string src = (string)e.Attribute(A + "src");
            if (v is ImageView iv && src != null && src.StartsWith("@drawable/")) iv.SetImageResource(AndroidHost.Device.ResourceId("Drawable", src.Substring(10)));
            if (v is ViewGroup g)
                foreach (var child in e.Elements()) g.AddView(Build(child));
            return v;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        int GroupId { get; }
        string Title { get; }
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IList<IMenuItem> Items { get; }
    }

    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public int GroupId { get; set; }
        public int Order { get; set; }
        public string Title { get; set; }
    }

    public class Menu : Java.Lang.Object, IMenu
    {
        public IList<IMenuItem> Items { get; } = new List<IMenuItem>();
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem { GroupId = groupId, ItemId = itemId, Order = order, Title = title };
            Items.Add(item);
            return item;
        }
    }

    /// <summary>Fills a menu from Resources/menu/NAME.xml.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        public void Inflate(int menuRes, IMenu menu)
        {
            string name = AndroidHost.Device.ResourceName("Menu", menuRes);
            var doc = XDocument.Load(Path.Combine(AndroidHost.Device.AppDir, "Resources", "menu", name + ".xml"));
            foreach (var item in doc.Descendants("item"))
            {
                string id = (string)item.Attribute(A + "id");
                // The group and order are always 0 here, because menu groups and orderInCategory
                // in the XML are not read, unlike on Android.
                menu.Add(0, AndroidHost.Device.ResourceId("Id", id.Substring(id.IndexOf('/') + 1)), 0, AndroidHost.Device.ResolveText((string)item.Attribute(A + "title")));
            }
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// The stub always reports 1080 by 1920 pixels at a density of 2.75, not the real display's
        /// metrics.
        /// </summary>
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = 1080;
            outMetrics.HeightPixels = 1920;
            outMetrics.Density = 2.75f;
        }
    }

    internal class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public interface ISurfaceHolder { }
}
