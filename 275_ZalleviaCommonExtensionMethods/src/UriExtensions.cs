using System;
using System.Web;

namespace Zallevia.Common.ExtensionMethods
{
    public static class UriExtensions
    {
        /// <summary>
        /// An instance Uri.ToString always takes precedence, so this extension only runs when
        /// called as a static method.
        /// </summary>
        public static string ToString(this Uri uri)
        {
            return HttpUtility.UrlDecode(uri.ToString());
        }

        public static Uri ToUri(this string url)
        {
            // The string is used as given; encoding the whole string would also encode "://" and "/",
            // so a full address would no longer form an absolute URI.
            return new Uri(url);
        }
    }
}
