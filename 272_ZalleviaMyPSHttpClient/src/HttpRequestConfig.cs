using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using log4net;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Datenkapsel für die HttpClient-Klasse
    /// </summary>
    public sealed class HttpRequestConfig : IHttpRequestConfig
    {
        #region Static Member

        private static readonly ILog Log = LogManager.GetLogger("HttpRequestConfig");

        #endregion

        /// <summary>
        /// Defaults give a GET with no host, no path parts, no query values and a five second
        /// timeout; the caller must set Host before Url can yield an address.
        /// </summary>
        public HttpRequestConfig()
        {
            Method = HttpMethodType.Get;
            Host = null;
            PathComponents = new List<string>();
            Parameters = new Dictionary<string, object>();
            Data = null;
            Headers = new HttpHeaders();
            Timeout = TimeSpan.FromSeconds(5);
            Request = null;
            ConnectionGroupName = string.Empty;
        }

        /// <summary>
        /// Method des Requests
        /// </summary>
        public HttpMethodType Method { get; set; }

        /// <summary>
        /// Host des Requests
        /// </summary>
        public Uri Host { get; set; }

        /// <summary>
        /// Builds the request address from Host, path parts and query values on every read, so
        /// changes to the lists show up at once; returns null when no valid address can be formed.
        /// </summary>
        public Uri Url
        {
            get
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug( "Url: Uri - Entered property processing." );
                }

                // A null Host gives an empty start, and the later search for "://" then fails, so
                // Url returns null.
                StringBuilder urlBuilder = new StringBuilder(Host?.ToString());
                // append path components
                foreach (string component in PathComponents)
                {
                    // Each part is joined with a slash even if Host already ends with one; the
                    // doubled slashes this makes are removed below.
                    urlBuilder.Append("/").Append(component);
                }

                // append query parameters
                int parameterCount = Parameters.Count;
                if (parameterCount > 0)
                {
                    // Keys and values are URL-encoded one by one, so a value of "a b" becomes
                    // "a+b"; a null value becomes an empty string.
                    urlBuilder.Append("?");
                    for (int i = 0; i < parameterCount; i++)
                    {
                        // The dictionary is copied to an array on each pass, so n parameters cost
                        // n copies; the order follows the dictionary's enumeration.
                        KeyValuePair<string, object> parameter = Parameters.ToArray()[ i ];
                        urlBuilder.Append(
                            HttpUtility.UrlEncode(parameter.Key)
                        ).Append("=").Append(
                            HttpUtility.UrlEncode(Convert.ToString(parameter.Value))
                        );
                        // The separator is left out after the last pair, so two parameters give
                        // "?a=1&b=2".
                        if (i < parameterCount - 1)
                        {
                            urlBuilder.Append("&");
                        }
                    }
                }

                // make sure to remove repeating slashes within the URL.
                string resultUrl = string.IsNullOrEmpty(urlBuilder.ToString())
                    ? ""
                    : urlBuilder.ToString();
                Uri url = null;
                try
                {
                    // The scheme and its "://" are kept apart so that the slash merge below does
                    // not fold them; with no "://" IndexOf gives -1, pos becomes 2 and the first
                    // two characters are kept.
                    int pos = resultUrl.IndexOf("://", StringComparison.InvariantCulture) + 3;
                    string begin = resultUrl.Substring(0, pos);
                    resultUrl = resultUrl.Substring(pos);
                    // One Replace pass merges pairs only, so "///" becomes "//" and not "/"; it
                    // also acts on slashes inside query values.
                    resultUrl = resultUrl.Replace("//", "/");
                    resultUrl = begin + resultUrl;

                    url = new Uri(resultUrl);
                }
                catch (Exception ex)
                {
                    // A failure is logged, not thrown, so callers must be ready for a null Url.
                    Log.Error(
                        string.Format(
                            "Url: Uri - Unable to create valid Uri from (Host:'{0}', resultUrl:'{1}' ",Host, resultUrl ), ex
                    );
                }

                if (Log.IsDebugEnabled)
                {
                    Log.Debug( "Url: Uri - Leaving property processing." );
                }

                return url;
            }
        }

        /// <summary>
        /// Name der Connection, die wiederverwendet werden soll, um das Fehlervariante
        /// "Nur x Verbindungen zu einem Host möglich..." zu verhindern.
        /// </summary>
        public string ConnectionGroupName { get; set; }

        /// <summary>
        /// Übersicht über Pfad-Komponenten
        /// </summary>
        public IList<string> PathComponents { get; set; }

        /// <summary>
        /// Übersich über Query-Parameter
        /// </summary>
        public IDictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// Data to send to server
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Header des Requests
        /// </summary>
        public HttpHeaders Headers { get; set; }

        /// <summary>
        /// Erwartete Länge (Byte), die der Content des Response haben sollte.
        /// </summary>
        public long ExpectedContentLength { get; set; }

        /// <summary>
        /// Anzahl gleichzeitiger Aufrufe
        /// </summary>
        public int ConcurrentRequestCount { get; set; }

        /// <summary>
        /// Maximale Anzahl Requests
        /// </summary>
        public int ConcurrentMaxRequestCount { get; set; }

        /// <summary>
        /// Timeout für den Request
        /// </summary>
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// Behavior des Proxies
        /// </summary>
        public uint ProxyBehavior { get; set; }

        /// <summary>
        /// Woraufhin soll verbunden werden?
        /// </summary>
        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// HttpWebRequest-Object
        /// </summary>
        public HttpWebRequest Request { get; set; }
    }
}
