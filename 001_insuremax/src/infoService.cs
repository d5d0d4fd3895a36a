/*
 * Shows a license details screen whose content depends on the "info" intent extra. For "user", the
 * screen fills an HTML template from the string returned by bl.getDetails(), refreshes the
 * registration on a background thread, and loads a price asynchronously. For "licerr", it shows an
 * error page, and for any other value, a no-records page. The flags set in OnCreate decide which
 * options menu appears. The renew button and the price and subscription labels depend on
 * logic.regMode. All WebView loads and the price label update are posted to the UI thread, because
 * loadPrice and refreshDetails run off it.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Util;
using System.Net.Http;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using PopupMenu = Android.Support.V7.Widget.PopupMenu;
using Android.Content.PM;
using Android.Support.V7.App;
using PrileTo;

namespace insuremax
{
	[Activity(Label = "License Information", Theme = "@style/Theme.DesignPT", ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), MainLauncher = false, Icon = "@drawable/logo")]
	public class infoService : AppCompatActivity
	{
		public PrileTo.ZalroviaRegistrationMobile bl = new PrileTo.ZalroviaRegistrationMobile();
		TextView txtExpiry, txtPrice, txtSubs;
		/// <summary>
		/// Holds the most recently created instance, set in OnCreate.
		/// </summary>
		public static Activity actInfo;
		/// <summary>
		/// Holds the page template. showDetails replaces its {1} to {6} placeholders in place, so
		/// after that call the field contains the filled page.
		/// </summary>
		string html = string.Empty;
		string error_html = string.Empty;
		/// <summary>
		/// Read by OnCreateOptionsMenu, which runs after OnCreate has set both flags.
		/// </summary>
		private Boolean showMenu = true;
        private Boolean showErr = false;
        private WebView browser;
		public static ProgressDialog loading;

        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.activity_info);
			Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			actInfo = this;
			loading = new ProgressDialog(this);
			loading.Indeterminate = true;
			loading.SetProgressStyle(ProgressDialogStyle.Spinner);
			loading.SetMessage("Refreshing...");
			loading.SetCancelable(false);
			bl.authRequest("YOUR_AUTH_KEY");
            browser = FindViewById<WebView>(Resource.Id.web);
            browser.Settings.JavaScriptEnabled = true;
            browser.Settings.LoadWithOverviewMode = true;
            browser.Settings.BuiltInZoomControls = true;
            browser.Settings.DisplayZoomControls = false;
            browser.Settings.JavaScriptEnabled = true;
            browser.Settings.LoadsImagesAutomatically = true;
            
            txtExpiry = FindViewById<TextView>(Resource.Id.txtExpiry);
            txtPrice = FindViewById<TextView>(Resource.Id.txtPrice);
            txtSubs = FindViewById<TextView>(Resource.Id.txtSubs);
            Button btnRenew = FindViewById<Button>(Resource.Id.btnRenew);
            btnRenew.Click += btnRenew_Click;
            // For any mode other than "2", the button reads "Buy Now" and the price and
            // subscription labels are hidden.
            if (logic.regMode != "2")
            {
                btnRenew.Text = "Buy Now";
                txtPrice.Visibility = ViewStates.Gone;
                txtSubs.Visibility = ViewStates.Gone;
            }
            LinearLayout lineLic = FindViewById<LinearLayout>(Resource.Id.lineLic);
			lineLic.Visibility = ViewStates.Gone;
			// A missing extra becomes "", which leads to the no-records page.
			string info = this.Intent.GetStringExtra("info") ?? "";

			if (info == "user")
            {
				html = this.Resources.GetString(Resource.String.widget);
				error_html = this.Resources.GetString(Resource.String.widgetRed);
				showMenu = true;
				// The template must be loaded into html before these calls. refreshDetails only
				// starts its thread, so showDetails renders the details already stored without
				// waiting for the refresh.
				refreshDetails();
				showDetails();
				lineLic.Visibility = ViewStates.Visible;

				// Runs loadPrice off the UI thread with an empty completion callback.
				logic.RunAsynchronously(() =>
				{
					loadPrice();
				}, () =>
				{
					
				});
			}
			else if (info == "licerr")
			{
				error_html = this.Resources.GetString(Resource.String.widgetRed);
				showMenu = true;
				showErr = true;
				// The error template is loaded as it is, with no placeholder substitution.
				browser.LoadDataWithBaseURL(null, error_html, "text/html", "UTF-8", null);
			}
			else
			{
				html = this.Resources.GetString(Resource.String.noRecords);
				showMenu = false;
				browser.LoadDataWithBaseURL(null, html, "text/html", "UTF-8", null);
			}
		}

        /// <summary>
        /// When showMenu is false, no menu is inflated. showErr picks the error variant of the
        /// menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
			if (showMenu)
			{
				if (showErr)
					this.MenuInflater.Inflate(Resource.Menu.menu_infoerr, menu);
				else
					this.MenuInflater.Inflate(Resource.Menu.menu_info, menu);
					
			}
			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Handles three item ids: one finishes the activity, action_refresh reruns refreshDetails,
		/// and action_update opens registerActivity.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == 16908332)
			{
				this.Finish();
			}
			else if (item.ItemId == Resource.Id.action_refresh)
				refreshDetails();
			else if (item.ItemId == Resource.Id.action_update)
            {
				Intent intentFtp = new Intent(this, typeof(registerActivity));
				// NoHistory keeps the started activity out of the back stack once the user leaves
				// it.
				intentFtp.SetFlags(ActivityFlags.NoHistory);
				StartActivity(intentFtp);
			}
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Sends a request that carries logic.upc as a query value and splits the reply on '~'. The
		/// second field is the price, so a reply "x~1500" shows 1500 formatted by logic.toCurrency.
		/// </summary>
		private void loadPrice()
		{
			if (logic.isConnected())
			{
				string resp = string.Empty;
				string sval; 
				sval= urlClass.getMISUrl("http://payment.example/index.php?route=sale/api&r=rp&upc=" + logic.upc, "");
				string[] vals = sval.Split('~');
				RunOnUiThread(() =>
				{
					txtPrice.Text = logic.toCurrency(Convert.ToDouble(vals[1]), false) ?? "";
				});
			}
			else
				logic.smsg(txtExpiry, "Please connect to Internet first!", false);
		}

        /// <summary>
        /// Mode "2" opens activity_buy with the extra mode "renew". Every other mode opens
        /// registerActivity. Neither path starts without a connection.
        /// </summary>
        private void btnRenew_Click(object sender, EventArgs e)
        {
            if (logic.isConnected())
            {
                if (logic.regMode == "2")
                {
                    Intent intentFtp = new Intent(this, typeof(activity_buy));
                    intentFtp.PutExtra("mode", "renew");
                    intentFtp.SetFlags(ActivityFlags.NoHistory);
                    StartActivity(intentFtp);
                }
                else
                {
                    Intent intentFtp = new Intent(this, typeof(registerActivity));
                    intentFtp.SetFlags(ActivityFlags.NoHistory);
                    StartActivity(intentFtp);
                }
            }
            else
                logic.smsg(txtExpiry, "please connect to Internet first.", false);
        }

		/// <summary>
		/// Shows a non-cancelable dialog and calls bl.refreshDetails() on a new thread. A result of
		/// "true" is replaced by a success message that includes logic.productname. Any other
		/// result triggers showDetails and is itself shown as the message. The message and then the
		/// dialog hide are posted to the UI thread in that order.
		/// </summary>
		private void refreshDetails()
        {
			if (logic.isConnected())
			{
                var asyncDialog = ProgressDialog.Show(this, "Please wait...", "Updating registration...", true);
                new Thread(new ThreadStart(delegate
                {
                    var resp = bl.refreshDetails();
                    if (resp == "true")
                    {
                        resp = "Your " + logic.productname + " details have been updated successfully!";
                    }
                    else
                    {
                        showDetails();
                    }
                    this.RunOnUiThread(() =>
                    {
                        logic.smsg(txtExpiry, resp, false);
                    });
                    this.RunOnUiThread(() =>
                    {
                        asyncDialog.Hide();
                    });
                })).Start();

            }
            else
                logic.smsg(txtExpiry, "Please connect to Internet first!", false); 

		}

		/// <summary>
		/// Expects "A|B", with both A and B split on '~'. For "p~0000-00-00~q|v0~v1~v2", {1}=v0,
		/// {3}=v1, {2}=v2, {4} is "Trial Version" because A has only three fields, and {5} is "Life
		/// Time". Values are HTML-encoded so markup characters display as text.
		/// </summary>
		private void showDetails()
		{
			string resp = bl.getDetails();
			if (!string.IsNullOrEmpty(resp)) { 
                try
                {
                    string[] vals = resp.Split('|');
                    string[] vals1 = vals[0].Split('~');
                    string[] vals2 = vals[1].Split('~');
                    html = html.Replace("{1}", string.IsNullOrEmpty(vals2[0]) ? "N/A" : System.Net.WebUtility.HtmlEncode(vals2[0]));
                    html = html.Replace("{3}", string.IsNullOrEmpty(vals2[1]) ? "N/A" : System.Net.WebUtility.HtmlEncode(vals2[1]));
                    html = html.Replace("{2}", string.IsNullOrEmpty(vals2[2]) ? "N/A" : System.Net.WebUtility.HtmlEncode(vals2[2]));
                    if (vals1.Length > 3)
                    {
                        html = html.Replace("{4}", string.IsNullOrEmpty(vals1[3]) ? "N/A" : System.Net.WebUtility.HtmlEncode(vals1[3]));
                    }
                    else
                    {
                        html = html.Replace("{4}", "Trial Version");
                    }
                    if (vals1[1] != "0000-00-00")
                    {
                        // A non-placeholder date must be exactly yyyy-MM-dd. Any other form throws
                        // into the catch below.
                        DateTime dtt = DateTime.ParseExact(vals1[1], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        html = html.Replace("{5}", dtt.ToString("dd/MM/yyy"));
                        txtExpiry.Text = "Expiry : " + dtt.ToString("dd/MM/yyy");
                    }
                    else
                    {
                        html = html.Replace("{5}", "Life Time");
                        txtExpiry.Text = "Life Time Subscruption";
                    }
                    html = html.Replace("{6}", System.Net.WebUtility.HtmlEncode(logic.machine_id));
                }
                catch {
                    // A missing field or a bad date lands here. {1} to {4} become "N/A" and the
                    // machine id is filled in, while {5} is left unreplaced.
                    html = html.Replace("{1}", "N/A");
                    html = html.Replace("{2}", "N/A");
                    html = html.Replace("{3}", "N/A");
                    html = html.Replace("{4}", "N/A");
                    html = html.Replace("{6}", System.Net.WebUtility.HtmlEncode(logic.machine_id));
                }
			}
			// The load is posted to the UI thread because showDetails is also called from the
			// refresh thread. An empty response loads the template with its placeholders
			// untouched.
			RunOnUiThread(() =>
			{
				browser.LoadDataWithBaseURL(null, html, "text/html", "UTF-8", null);
			});
		}
	}
}
