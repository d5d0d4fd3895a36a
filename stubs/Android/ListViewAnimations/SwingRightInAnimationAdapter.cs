// Stands in for the ListViewAnimations binding (Com.Nhaarman): the wrapper shows the rows of the adapter it wraps.
using Android.Views;
using Android.Widget;

namespace Com.Nhaarman.Listviewanimations.Swinginadapters.Prepared
{
    public class SwingRightInAnimationAdapter : BaseAdapter
    {
        readonly BaseAdapter inner;
        public SwingRightInAnimationAdapter(BaseAdapter baseAdapter) { inner = baseAdapter; }
        public AbsListView AbsListView { get; set; }
        public override int Count => inner.Count;
        public override Java.Lang.Object GetItem(int position) => inner.GetItem(position);
        public override long GetItemId(int position) => inner.GetItemId(position);
        public override View GetView(int position, View convertView, ViewGroup parent) => inner.GetView(position, convertView, parent);
    }
}
