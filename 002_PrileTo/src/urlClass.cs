/*
 * Sends HTTP GET and POST requests and returns the response bodies decoded as UTF-8. Each method
 * creates its own CookieWebClientNoCookie, sets the Referer header (empty by default), and
 * disposes the client after one request. Every exception is caught, so a failed request returns an
 * empty string, or null from downloadImage. Callers cannot tell a failure apart from an empty
 * response.
 */
using System.Text;
namespace PrileTo
{
    public static class urlClass
    {
        public static string getMISUrl(string url, string rf="")
        {
            //To incorporate HTTP header 


            string url_response;
            try
            {
                byte[] _buffer;
                using (CookieWebClientNoCookie cookieClient = new CookieWebClientNoCookie())
                {
                    // Runs synchronously and blocks the caller until the download finishes. The
                    // body is decoded as UTF-8 whatever charset the server reports.
                    cookieClient.Headers.Set("Referer", rf);
                    _buffer = cookieClient.DownloadData(url);
                    url_response = System.Text.Encoding.UTF8.GetString(_buffer);
                }


            }
            catch
            {
                url_response = string.Empty;
            }

            return url_response;
        }


        public static async System.Threading.Tasks.Task<string> getURLNoCookie(string url, string rf = "")
        {
            string url_response;
            try
            {
                using (CookieWebClientNoCookie cookieClient = new CookieWebClientNoCookie())
                {
                    cookieClient.Headers.Set("Referer", rf);
                    url_response = Encoding.UTF8.GetString(await cookieClient.DownloadDataTaskAsync(url));
                }
            }
            catch
            {
                url_response = string.Empty;
            }
            return url_response;
        }

        /// <summary>
        /// Sends the data as a form-urlencoded body. The flag argument is not passed to post.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> postURL(string url, string data, string rf, bool flag)
        {
            return await post(url, data, rf, "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// Sends JSON with an empty Referer.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> postURLMIS(string url, string json)
        {
            return await post(url, json, "", "application/json");
        }

        private static async System.Threading.Tasks.Task<string> post(string url, string data, string rf, string type)
        {
            string url_response;
            try
            {
                using (CookieWebClientNoCookie cookieClient = new CookieWebClientNoCookie())
                {
                    cookieClient.Headers.Set("Referer", rf);
                    cookieClient.Headers.Set("Content-Type", type);
                    // The request body is the UTF-8 encoding of data, and the Content-Type header
                    // is set to the given type.
                    url_response = Encoding.UTF8.GetString(await cookieClient.UploadDataTaskAsync(url, Encoding.UTF8.GetBytes(data)));
                }
            }
            catch
            {
                url_response = string.Empty;
            }
            return url_response;
        }

        /// <summary>
        /// Returns the raw bytes without decoding them.
        /// </summary>
        public static byte[] downloadImage(string url)
        {
            try
            {
                using (CookieWebClientNoCookie cookieClient = new CookieWebClientNoCookie())
                {
                    return cookieClient.DownloadData(url);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
