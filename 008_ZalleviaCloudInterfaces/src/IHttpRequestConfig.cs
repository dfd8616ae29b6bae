/*
 * Describes one HTTP request: host, path components, parameters, body data, timeout, proxy
 * settings, the underlying HttpWebRequest and concurrency counters. Url is get-only while Host,
 * PathComponents and Parameters are settable.
 */
using System.Net;
using System;
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public interface IHttpRequestConfig
    {
        Uri Host { get; set; }
        Uri Url { get; }
        IList<string> PathComponents { get; set; }
        IDictionary<string, object> Parameters { get; set; }
        object Data { get; set; }
        TimeSpan Timeout { get; set; }
        uint ProxyBehavior { get; set; }
        IWebProxy Proxy { get; set; }
        HttpWebRequest Request { get; set; }
        long ExpectedContentLength { get; set; }
        /// <summary>
        /// Both concurrency counts are plain settable ints, and nothing here keeps the current
        /// count below the maximum.
        /// </summary>
        int ConcurrentRequestCount { get; set; }
        int ConcurrentMaxRequestCount { get; set; }
        string ConnectionGroupName { get; set; }
    }
}
