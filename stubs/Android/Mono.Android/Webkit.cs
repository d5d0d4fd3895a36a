// Stands in for Mono.Android's Android.Webkit: a WebView that fetches and keeps pages and renders nothing.
using System;
using System.Net.Http;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public enum ClientError { Unknown = -1, Connect = -6 }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool LoadsImagesAutomatically { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
    }

    public class WebView : View
    {
        static readonly HttpClient http = new HttpClient();
        WebViewClient client = new WebViewClient();

        public WebView(Context context) : base(context) { Height = 1600; }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        /// <summary>The page it holds: the fetched page or the data loaded into it.</summary>
        public string Html { get; private set; } = "";
        public float Scale => 1f;
        public int ContentHeight => Height;

        public void SetWebViewClient(WebViewClient c) { client = c; }

        public void LoadUrl(string url)
        {
            Url = url;
            AndroidHost.Device.Background(async () =>
            {
                AndroidHost.Device.RunOnUi(() => client.OnPageStarted(this, url, null));
                try
                {
                    string page = await http.GetStringAsync(url);
                    AndroidHost.Device.RunOnUi(() => { Html = page; AndroidHost.Device.Changed(); client.OnPageFinished(this, url); });
                }
                catch (Exception e)
                {
                    AndroidHost.Device.RunOnUi(() => client.OnReceivedError(this, ClientError.Connect, e.Message, url));
                }
            });
        }

        /// <summary>The data is read as a data: URL in the URL-encoded form: a '#' ends it and %xx escapes are decoded.</summary>
        public void LoadData(string data, string mimeType, string encoding)
            => LoadDataWithBaseURL(null, Uri.UnescapeDataString((data ?? "").Split('#')[0]), mimeType, encoding, null);

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl ?? "about:blank";
            Html = data ?? "";
            AndroidHost.Device.Changed();
            AndroidHost.Device.Background(() => AndroidHost.Device.RunOnUi(() => client.OnPageFinished(this, Url)));
        }

        /// <summary>A click on a link of the page, as a touch on it.</summary>
        public void ClickLink(string url)
        {
            if (!client.ShouldOverrideUrlLoading(this, url)) LoadUrl(url);
        }

        /// <summary>Renders nothing: draws blank at its size.</summary>
        public override void Draw(Android.Graphics.Canvas canvas) => canvas.DrawARGB(255, 255, 255, 255);
    }
}
