/*
 * Loads the stored lead searches in a background call, then binds them to a list view on the UI
 * thread through a swing-in animation adapter, and shows a placeholder text when there are none.
 * Tapping a row reads the text of its cb_alias view and passes it as the lead_id extra to
 * activity_leads_view. The Import menu entry closes this screen before opening activity_import.
 * lstLeads is filled off the UI thread and is read only inside the action that showLeadsList posts
 * to the UI thread.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

using Com.Nhaarman.Listviewanimations.Swinginadapters.Prepared;

using AlertDialog = Android.App.AlertDialog;

using Android.Support.V7.Widget;

namespace insuremax
{
    [Activity(Label = "Downloaded Leads", MainLauncher = false, Icon = "@drawable/logo", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Theme = "@style/Theme.DesignPT")]
    public class activity_leads_list : AppCompatActivity
    {
        private ListView lvObject;
        private TextView noData;

        private LeadsAdapter mAdapter;
        private ProgressBar pbar;

        /// <summary>
        /// Filled by getSearch in the background delegate and read by showLeadsList, so it stays
        /// null until that delegate has run.
        /// </summary>
        private List<Leads> lstLeads;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_leads_list);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            noData = FindViewById<TextView>(Resource.Id.noData);
            pbar = FindViewById<ProgressBar>(Resource.Id.pbar);

            lvObject = FindViewById<ListView>(Resource.Id.lvObject);
            lvObject.ItemClick += OnListView_ItemClicked;

            // The database query runs in the first delegate. The second delegate is left empty
            // because showLeadsList posts all of its UI work itself.
            logic.RunAsynchronously(
                () =>
                {
                    lstLeads = logic.db.getSearch();

                    showLeadsList();
                },
                () =>
                {

                });
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            menu.Add(0, Resource.Id.mo_new, 0, "Import");
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // This menu id is matched by its literal value, and selecting it only closes this
            // activity.
            if (item.ItemId == 16908332)
            {
                this.Finish();
            }
            else
            if (item.ItemId == Resource.Id.mo_new)
            {
                // Finish is called before the import screen starts, so this list does not stay on
                // the back stack beneath it.
                this.Finish();
                Intent intent = new Intent(this, typeof(activity_import));
                this.StartActivity(intent);
            }
            return base.OnOptionsItemSelected(item);
        }

        private void OnListView_ItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row's cb_alias text is used as the lead id, so the adapter must put the id in
            // that view. activity_leads_view passes this value on to getLeads.
            var txtID = e.View.FindViewById<TextView>(Resource.Id.cb_alias).Text;

            Intent intent = new Intent(this, typeof(activity_leads_view));
            intent.PutExtra("lead_id", txtID);
            this.StartActivity(intent);
        }
        private void showLeadsList()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    // A new adapter is built on every call. The wrapper is given the list view
                    // through AbsListView so it can animate rows as they appear.
                    mAdapter = null;
                    // An empty result still gets an adapter, so the list clears and only the
                    // noData text shows.
                    if (lstLeads.Count > 0)
                    {
                        noData.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        noData.Visibility = ViewStates.Visible;
                    }

                    mAdapter = new LeadsAdapter(this, lstLeads);
                    SwingRightInAnimationAdapter hitMode = new SwingRightInAnimationAdapter(mAdapter)
                    {
                        AbsListView = lvObject
                    };
                    lvObject.Adapter = hitMode;

                    mAdapter.NotifyDataSetChanged();

                    RunOnUiThread(() =>
                    {
                        pbar.Visibility = ViewStates.Gone;
                    });
                });
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message + ex.StackTrace;
                logic.msg(this, "Error showing list.", false);
            }
        }
    }
}
