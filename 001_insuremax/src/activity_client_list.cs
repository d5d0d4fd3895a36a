/*
 * Picks the file to share from the launching intent's extras, then passes it and its type to
 * ExternalDataApp.sendWhatsapp if logic.isAppInstalled reports logic.packageApp; otherwise it
 * shows a dialog offering a download.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Net;
using Android.Widget;

namespace insuremax
{
	[Activity (Label = "ZALROVIA InsureMax", Icon = "@drawable/logo", MainLauncher = false, Theme = "@style/Theme.DesignPT", NoHistory=true)]			
	public class activity_client_list : Activity
	{
		/// <summary>
		/// shareImage holds the path that gets sent; request is read but not used here.
		/// </summary>
		String shareImage = "", request = "";
		String type = "image";
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


			request = Intent.GetStringExtra("request");
			// This overwrites the "image" default, with null if the extra is absent.
			type = Intent.GetStringExtra("type");
			if(!string.IsNullOrEmpty(Intent.GetStringExtra("img")))
			{
				shareImage = Intent.GetStringExtra("img");
			}
			// The override order matters: a non-empty "img" wins over share.jpg, but type "pdf" or
			// "certificate" replaces any path, so type "pdf" with img "a.jpg" sends sharePath +
			// "business-card.pdf".
			if(string.IsNullOrEmpty(shareImage))
			{
				shareImage = logic.sharePath + "share.jpg";
			}
			if (type=="pdf")
			{
				shareImage = logic.sharePath + "business-card.pdf";
			}
			if (type == "certificate")
			{
				shareImage = logic.sharePath + "certificate.jpg";
			}
			checkBDM();
		}

		void checkBDM()
		{
			if (logic.isAppInstalled(this, logic.packageApp))
			{
				ExternalDataApp.sendWhatsapp(this, shareImage, type);
			}
			else
			{
				// Download opens the link through ActionView; Cancel only closes the dialog, and
				// nothing is sent.
				new Android.Support.V7.App.AlertDialog.Builder(this)
					.SetPositiveButton("Download", (s, args) =>
					{
						Android.Net.Uri uri = Android.Net.Uri.Parse("https://downloads.example/update/bdm.apk");
						Intent intent = new Intent(Intent.ActionView, uri);
						StartActivity(intent);
					})
					.SetNegativeButton("Cancel", (s, args) =>
					{
						return;
					})
					.SetTitle("Download BDM")
					.SetMessage("In order to send auto WhatsApp messages, you need to install BDM APP. Click download to start downloading.\n\nऑटो व्हाट्सएप संदेश भेजने के लिए, आपको बीडीएम एप इंस्टॉल करना होगा। डाउनलोड शुरू करने के लिए डाउनलोड पर क्लिक करें।")
					.Show();
			}
		}

	}
}
