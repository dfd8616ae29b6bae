/*
 * Holds the settings for one HTTP request and rebuilds the target Uri from Host, PathComponents
 * and Parameters on every read of Url. The defaults are a 5-second timeout, no host, empty path
 * and parameter collections, and an empty connection group name. The remaining properties
 * (concurrency counts, proxy settings, expected content length and the HttpWebRequest) are only
 * stored here for other code to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace Zallevia.Cloud.Interfaces
{

    public sealed class HttpRequestConfig : IHttpRequestConfig
    {
        public HttpRequestConfig()
        {
            Host = null;
            PathComponents = new List<string>();
            Parameters = new Dictionary<string, object>();
            Data = null;
            // The TimeSpan arguments are days, hours, minutes and seconds, which gives 5 seconds.
            Timeout = new TimeSpan(0, 0, 0, 5);
            Request = null;
            ConnectionGroupName = string.Empty;
        }

        public Uri Host { get; set; }

        public Uri Url
        {
            get
            {
                var sb = new StringBuilder(Host?.ToString());

                foreach (var s in PathComponents)
                {
                    sb.Append("/").Append(s);
                }

                int count = Parameters.Count;
                if (count > 0)
                {
                    sb.Append("?");
                    for (int i = 0; i < count; i++)
                    {
                        // Copies the dictionary to an array on each pass to index into it, so
                        // parameters appear in the dictionary's enumeration order.
                        var kvp = Parameters.ToArray()[i];
                        sb.Append(HttpUtility.UrlEncode(kvp.Key)).Append("=")
                            .Append(HttpUtility.UrlEncode(Convert.ToString(kvp.Value)));
                        if (i < count - 1)
                        {
                            sb.Append("&");
                        }
                    }
                }

                string uri = string.IsNullOrEmpty(sb.ToString()) ? "" : sb.ToString();

                Uri result = null;
                try
                {
                    // ix points just past "://". Without a scheme, IndexOf returns -1 and ix
                    // becomes 2, and for strings of three characters or fewer ix is 0.
                    var ix = uri.Length > 3 ? (uri.IndexOf("://", StringComparison.InvariantCulture) + 3) : 0;
                    
                    var host = uri.Substring(0, ix);
                    // trim starting host string in URI (e.g: "http://host.example:120//xxx.abc?param=123")
                    uri = uri.Substring(ix);
                    // replace "//" with "/" in query path. e.g. "//Device/api/bundle/files
                    uri = uri.Replace("//", "/");
                    uri = host + uri;
                    
                    // Any exception here, such as one from an empty or relative string, is
                    // swallowed and Url returns null, so callers must check for null.
                    result = new Uri(uri);
                }
                catch 
                {
                    // skip
                }

                return result;
            }
        }

        public string ConnectionGroupName { get; set; }

        public IList<string> PathComponents { get; set; }

        public IDictionary<string, object> Parameters { get; set; }

        public object Data { get; set; }

        public Int64 ExpectedContentLength { get; set; }

        public int ConcurrentRequestCount { get; set; }

        public int ConcurrentMaxRequestCount { get; set; }

        public TimeSpan Timeout { get; set; }

        public uint ProxyBehavior { get; set; }

        public IWebProxy Proxy { get; set; }

        public HttpWebRequest Request { get; set; }
    }
}
