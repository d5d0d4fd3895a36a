using System.Threading.Tasks;
using PrileTo;

namespace insuremax
{
    public static class NewClass
    {
        /// <summary>
        /// The same GET as urlClass.getURLNoCookie.
        /// </summary>
        public static Task<string> getURL(string url, string rf, bool flag)
        {
            return urlClass.getURLNoCookie(url, rf);
        }
    }
}
