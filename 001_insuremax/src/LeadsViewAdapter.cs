/*
 * Binds a list of LeadsList objects to row_lead_view rows and reuses a recycled row when Android
 * passes one. Every text field is set again on each call, so no old text stays behind.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// Rows of one search's leads: the lead id in the hidden cb_viewid text, name, mobile and address.
    /// </summary>
    public class LeadsViewAdapter : BaseAdapter<LeadsList>
    {
        private readonly Activity context;
        private readonly List<LeadsList> items;

        public LeadsViewAdapter(Activity context, List<LeadsList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override LeadsList this[int position] => items[position];

        public override int Count => items.Count;

        /// <summary>
        /// The row position serves as the item id; the lead's own database id is carried only in
        /// the cb_viewid text.
        /// </summary>
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Inflated without a parent, so the list's layout params are not applied to the row's
            // root.
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_lead_view, null);
            view.FindViewById<TextView>(Resource.Id.cb_viewid).Text = items[position].id;
            view.FindViewById<TextView>(Resource.Id.txtName).Text = items[position].name;
            view.FindViewById<TextView>(Resource.Id.txtMobile).Text = items[position].mobile;
            view.FindViewById<TextView>(Resource.Id.txtAddress).Text = items[position].address;
            return view;
        }
    }
}
