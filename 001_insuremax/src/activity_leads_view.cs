/*
 * Shows the individual leads of one search, chosen by the lead_id extra, using the same layout and
 * the same load-then-bind flow as the search list. The menu can export the loaded leads to a PDF
 * or a spreadsheet report. The report is built off the UI thread from lstLeads and the first
 * lead's search term, and afterwards the saved path is shown and the file is opened. lstLeads is
 * shared by the load, the list binding and report creation.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

using Com.Nhaarman.Listviewanimations.Swinginadapters.Prepared;

using AlertDialog = Android.App.AlertDialog;

using Uri = Android.Net.Uri;
using Java.IO;
using System;
using Android.Provider;

using File = Java.IO.File;

namespace insuremax
{
    [Activity(Label = "View Leads", MainLauncher = false, Icon = "@drawable/logo", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Theme = "@style/Theme.DesignPT")]
    public class activity_leads_view : AppCompatActivity
    {
        private ListView lvObject;
        private TextView noData;

        private LeadsViewAdapter mAdapter;
        private ProgressBar pbar;

        /// <summary>
        /// Null until getLeads returns. createReport checks for null, so an export requested before
        /// loading finishes only reports that no leads were found.
        /// </summary>
        private List<LeadsList> lstLeads;

        private string leadID = "";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Reuses the search screen's list layout, so the same toolbar, noData, pbar and
            // lvObject ids are looked up below.
            SetContentView(Resource.Layout.activity_leads_list);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // GetStringExtra returns null when the extra is absent, and the value is passed to
            // getLeads unchanged.
            leadID = Intent.GetStringExtra("lead_id");

            noData = FindViewById<TextView>(Resource.Id.noData);
            pbar = FindViewById<ProgressBar>(Resource.Id.pbar);

            lvObject = FindViewById<ListView>(Resource.Id.lvObject);
            lvObject.ItemClick += OnListView_ItemClicked;

            logic.RunAsynchronously(
                () =>
                {
                    lstLeads = logic.db.getLeads(leadID);
                    showLeadsList();
                },
                () =>
                {

                });
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Items from menu_report are matched by their ids in OnOptionsItemSelected.
            this.MenuInflater.Inflate(Resource.Menu.menu_report, menu);
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == 16908332)
            {
                this.Finish();
            }
            else
            if (item.ItemId == Resource.Id.mo_email)
            {
                // mo_email builds the PDF report and mo_help builds the spreadsheet. The same flag
                // chooses both the builder and how OpenPdfFile opens the result.
                createReport(true);
            }
            else
            if (item.ItemId == Resource.Id.mo_help)
            {
                createReport(false);
            }
            return base.OnOptionsItemSelected(item);
        }

        private void createReport(bool ispdf)
        {
            // Export needs at least one lead because the report title is taken from
            // lstLeads[0].search_term.
            if (lstLeads != null && lstLeads.Count > 0)
            {
                // Declared outside the delegates so the path set during the background build can
                // be read by the second delegate, which shows the path and opens the file.
                string pdf = "";

                // noData is passed as the target for the progress and result messages.
                logic.smsg(noData, "Creating reports, please wait...", true);

                logic.RunAsynchronously(
                    () =>
                    {
                        if (ispdf)
                        {
                            pdf = ReportClass.pdfLeads(lstLeads, lstLeads[0].search_term);
                        }
                        else
                        {
                            pdf = ReportClass.excelLeads(lstLeads, lstLeads[0].search_term);
                        }
                    }, () =>
                    {
                        // The two posts to the UI thread run in the order they are posted, so the
                        // saved path is shown before the file is opened.
                        RunOnUiThread(() =>
                        {
                            logic.smsg(noData, "Report saved at " + pdf, false);
                        });

                        RunOnUiThread(() =>
                        {
                            logic.OpenPdfFile(this, pdf, ispdf);
                        });
                    });
            }
            else
            {
                logic.smsg(noData, "No leads found to export", false);
            }
        }

        private void OnListView_ItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            var txtViewID = e.View.FindViewById<TextView>(Resource.Id.cb_viewid).Text;
        }
        /// <summary>
        /// Binds the leads the same way as the search list. It shows or hides noData by count,
        /// wraps a new LeadsViewAdapter in the swing-in adapter and hides the progress bar.
        /// </summary>
        private void showLeadsList()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    mAdapter = null;
                    if (lstLeads.Count > 0)
                    {
                        noData.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        noData.Visibility = ViewStates.Visible;
                    }
                    mAdapter = new LeadsViewAdapter(this, lstLeads);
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
