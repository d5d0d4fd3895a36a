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


    }
}
