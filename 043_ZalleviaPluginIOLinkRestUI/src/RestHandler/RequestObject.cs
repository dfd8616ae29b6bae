using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.IOLink.RestUI.RestHandler
{
    // IOLinkRestService builds it from the suite's request; the handlers read the raw URL, query parameters, body, base URL
    // and method.

    /// <summary>
    /// A REST request forwarded by the suite to the IO-Link plug-in.
    /// </summary>
    public class RequestObject
    {
        public RequestObject(string url, HttpMethod method, string body, string baseUrl)
        {
            Url = url;
            Method = method;
            Body = body;
            BaseUrl = baseUrl;
        }

        /// <summary>
        /// The URL as the suite forwards it, relative to the plug-in, query included.
        /// </summary>
        public string Url { get; }

        public HttpMethod Method { get; }

        public string Body { get; }

        /// <summary>
        /// The URL under which the suite serves the plug-in (null when unknown).
        /// </summary>
        public string BaseUrl { get; }

        /// <summary>
        /// The URL without its query and without leading or trailing '/', e.g. "Parameters" for "/Parameters?parameter=x".
        /// </summary>
        public string GetRawUrl()
        {
            if (Url == null)
            {
                return null;
            }

            var queryStart = Url.IndexOf('?');
            return (queryStart < 0 ? Url : Url.Substring(0, queryStart)).Trim('/');
        }

        /// <summary>
        /// The query's key/value pairs in their order, unescaped ("a=1&amp;b" gives a:1 and b:"").
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> GetGetParameters()
        {
            var queryStart = Url?.IndexOf('?') ?? -1;
            if (queryStart < 0)
            {
                return Enumerable.Empty<KeyValuePair<string, string>>();
            }

            return Url.Substring(queryStart + 1)
                .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair =>
                {
                    var separator = pair.IndexOf('=');
                    return separator < 0
                        ? new KeyValuePair<string, string>(Uri.UnescapeDataString(pair), string.Empty)
                        : new KeyValuePair<string, string>(Uri.UnescapeDataString(pair.Substring(0, separator)), Uri.UnescapeDataString(pair.Substring(separator + 1)));
                })
                .ToList();
        }
    }
}
