/*
 * Lists logic's main categories, first after a background pass that runs logic.updateApp and
 * logic.getIntimations when online, and again after each tap. A tap shows the progress bar and, in
 * the background, fetches that category's online data and updates its version by insuremax_id.
 * Every pass ends in showCategories, which rereads the categories and rebuilds the adapter; the
 * nested adapter marks each row from logic.update.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace insuremax
{
    /// <summary>
    /// Imports the app's content by category: lists the categories with their update flags, and a
    /// tap on one fetches its data and marks it current.
    /// </summary>
    [Activity(Label = "Import Content", Theme = "@style/Theme.DesignPT", MainLauncher = false, Icon = "@drawable/logo")]
    public class activity_import : AppCompatActivity
    {
        private ListView lvObject;
        private TextView noData;
        private ProgressBar pbar;
        /// <summary>
        /// Starts empty and is replaced, not edited, by showCategories; the click handler indexes
        /// it by row position.
        /// </summary>
        private List<mainCategories> categories = new List<mainCategories>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_import_data);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            lvObject = FindViewById<ListView>(Resource.Id.lvObject);
            noData = FindViewById<TextView>(Resource.Id.noData);
            pbar = FindViewById<ProgressBar>(Resource.Id.pbar);
            lvObject.ItemClick += OnListView_ItemClicked;

            // The work runs off the UI thread, so each toast is posted back with RunOnUiThread;
            // the second argument, showCategories, is the step that hides the progress bar and
            // refills the list.
            logic.RunAsynchronously(() =>
            {
                if (logic.isConnected())
                {
                    logic.updateApp();
                    logic.getIntimations();
                }
                else
                {
                    // When offline, only the warning is shown and both update calls are skipped.
                    RunOnUiThread(() => { logic.msg(this, "Please connect to Internet first!"); });
                }
            }, showCategories);
        }

        private void OnListView_ItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The id is taken before the background work starts, from the list the user was
            // looking at when tapping.
            string id = categories[e.Position].insuremax_id.ToString();
            pbar.Visibility = ViewStates.Visible;
            logic.RunAsynchronously(() =>
            {
                if (logic.isConnected())
                {
                    // The data is fetched first and the version is updated afterwards, so the
                    // category's version changes only after its data call has returned.
                    logic.getUpdatesOnlineDataNormal(id);
                    logic.updateVersionsNormal(id);
                    RunOnUiThread(() => { logic.msg(this, categories[e.Position].name + " is up to date."); });
                }
                else
                {
                    RunOnUiThread(() => { logic.msg(this, "Please connect to Internet first!"); });
                }
            }, showCategories);
        }

        /// <summary>
        /// Reads the categories wherever it is called and posts only the view changes to the UI
        /// thread, so it can be called from a worker thread.
        /// </summary>
        private void showCategories()
        {
            categories = logic.getMainCategories();
            RunOnUiThread(() =>
            {
                noData.Visibility = categories.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
                pbar.Visibility = ViewStates.Gone;
                // A new adapter is built each time, so the rows reflect both the fresh list and
                // the current logic.update flags.
                lvObject.Adapter = new CategoryAdapter(this, categories);
            });
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// A category's name, and whether an update is waiting for it.
        /// </summary>
        private class CategoryAdapter : BaseAdapter<mainCategories>
        {
            private readonly Activity context;
            private readonly List<mainCategories> items;

            public CategoryAdapter(Activity context, List<mainCategories> items)
            {
                this.context = context;
                this.items = items;
            }

            public override mainCategories this[int position] => items[position];

            public override int Count => items.Count;

            public override long GetItemId(int position) => position;

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_import, null);
                // Matches the row's category to logic.update by insuremax_id; with no match, the
                // row counts as up to date.
                updateList flag = logic.update.FirstOrDefault(u => u.insuremax_id == items[position].insuremax_id);
                view.FindViewById<TextView>(Resource.Id.txtHeading).Text = items[position].name;
                view.FindViewById<TextView>(Resource.Id.txtStatus).Text = flag != null && flag.update ? "Update available" : "Up to date";
                return view;
            }
        }
    }
}
