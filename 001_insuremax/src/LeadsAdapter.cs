using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// Rows of the lead searches: the search term, how many leads it holds, and the search id in the
    /// hidden cb_alias text that the list's click reads.
    /// </summary>
    public class LeadsAdapter : BaseAdapter<Leads>
    {
        private readonly Activity context;
        private readonly List<Leads> items;

        public LeadsAdapter(Activity context, List<Leads> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Leads this[int position] => items[position];

        public override int Count => items.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_leads_list, null);
            view.FindViewById<TextView>(Resource.Id.cb_alias).Text = items[position].id;
            view.FindViewById<TextView>(Resource.Id.txtSearch).Text = items[position].search_term;
            view.FindViewById<TextView>(Resource.Id.txtCount).Text = items[position].total + " leads";
            return view;
        }
    }
}
