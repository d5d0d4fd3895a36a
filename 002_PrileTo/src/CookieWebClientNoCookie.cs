using System;
using System.Net;

namespace PrileTo
{
    /// <summary>
    /// A WebClient that keeps no cookies between requests.
    /// </summary>
    public class CookieWebClientNoCookie : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request is HttpWebRequest http)
            {
                http.CookieContainer = null;
            }
            return request;
        }
    }
}
