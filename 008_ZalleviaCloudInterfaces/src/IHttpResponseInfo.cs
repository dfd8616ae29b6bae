/*
 * Describes the outcome of one request: status code and text, a HttpRequestStatusType, duration,
 * the WebResponse, the received bytes in several forms, any HttpClientException, content length
 * and a redirect flag. It links back to its request config and is disposable.
 */
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.Net;

namespace Zallevia.Cloud.Interfaces
{
    public interface IHttpResponseInfo : IDisposable
    {
        BufferBuilder Data { get; }
        /// <summary>
        /// An int status that is kept separate from the RequestStatus enum.
        /// </summary>
        int ResponseStatus { get; set; }
        IHttpRequestConfig HttpRequestConfig { get; set; }
        string StatusText { get; set; }
        HttpRequestStatusType RequestStatus { get; set; }
        TimeSpan RequestDuration { get; set; }
        WebResponse Response { get; set; }
        IBuffer ResponseBuffer { get; }
        byte[] Buffer { get; set; }
        HttpClientException Exception { get; set; }
        long ContentLength { get; set; }
        string ContentLengthSource { get; set; }
        bool Redirected { get; set; }
    }
}
