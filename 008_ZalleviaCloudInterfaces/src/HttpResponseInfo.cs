/*
 * Result record of one HTTP exchange: status, timing, the config that produced it, the
 * WebResponse, an in-memory BufferBuilder payload and a TempFileBuffer created on demand. A fresh
 * instance reads as a timed-out request (status 408, text "Timeout", request status Unknown) until
 * the caller overwrites those fields. Dispose releases the response, the in-memory payload and the
 * TempFileBuffer if one was created. ToString dumps the fields as a multi-line report and, for 5xx
 * or negative statuses, appends the decoded payload.
 */
using System;
using System.Net;
using System.Text;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.Cloud.Interfaces
{
    public class HttpResponseInfo : IHttpResponseInfo, IDisposable
    {
        private Zallevia.ToolSuite.SDK.Data.IBuffer _responseBuffer;

        /// <summary>
        /// Size of the initial Buffer array only, since the Data payload grows without limit.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        public HttpResponseInfo()
        {
            Buffer = new byte[BUFFER_SIZE];
            HttpRequestConfig = new HttpRequestConfig();
            // HttpStatusCode.RequestTimeout is 408.
            ResponseStatus = (int) HttpStatusCode.RequestTimeout;
            StatusText = "Timeout";
            Data = new BufferBuilder();
            RequestDuration = TimeSpan.FromTicks(0);
            Response = null;
            RequestStatus = HttpRequestStatusType.Unknown;
        }

        /// <summary>
        /// Runs the default constructor first, then replaces its config with one that holds only
        /// Host. StatusText becomes the enum name, so NotFound gives "NotFound".
        /// </summary>
        public HttpResponseInfo(Uri uri, HttpStatusCode statusCode, HttpRequestStatusType requestStatus) : this()
        {
            HttpRequestConfig = new HttpRequestConfig() { Host = uri };
            StatusText = statusCode.ToString();
            RequestStatus = requestStatus;
            ResponseStatus = (int)statusCode;
        }

        public HttpResponseInfo(Uri baseUri, string relativePath, HttpStatusCode statusCode, HttpRequestStatusType requestStatus = HttpRequestStatusType.Complete)
            :this(new Uri(baseUri, relativePath),statusCode,requestStatus)
        {
        }

        /// <summary>
        /// Disposes nothing unless ResponseBuffer was read at least once.
        /// </summary>
        private void CloseResponseStream()
        {
            _responseBuffer?.Dispose();
        }

        public void Dispose() //implements IDisposable
        {
            Response?.Dispose();
            Data?.Dispose();
            CloseResponseStream();
        }

        /// <summary>
        /// Getter-only and created in the constructor, so the same builder serves the whole
        /// lifetime of the instance.
        /// </summary>
        public BufferBuilder Data { get; }

        // IHttpResponseInfo

        public int ResponseStatus { get; set; }

        public IHttpRequestConfig HttpRequestConfig { get; set; }

        public string StatusText { get; set; }

        public HttpRequestStatusType RequestStatus { get; set; }

        public TimeSpan RequestDuration { get; set; }

        public WebResponse Response { get; set; }

        /// <summary>
        /// Created on first read and reused afterwards, so merely reading this property commits the
        /// instance to disposing a TempFileBuffer.
        /// </summary>
        public IBuffer ResponseBuffer
        {
            get
            {
                if (_responseBuffer == null)
                {
                    _responseBuffer = new TempFileBuffer();
                }
                return _responseBuffer;
            }
        }

        public byte[] Buffer { get; set; }

        public HttpClientException Exception { get; set; }

        public long ContentLength { get; set; }

        public string ContentLengthSource { get; set; }

        public bool Redirected { get; set; }

        public override string ToString()
        {
            var dump = new StringBuilder();

            dump.AppendLine();
            dump.AppendLine(@">>>>> HTTP Response Information:");
            // Url can be null when it cannot be built, and is then printed as empty.
            dump.AppendLine(string.Format("Request URI:        \t{0}", HttpRequestConfig.Url));
            dump.AppendLine(string.Format("Timeout:            \t{0:#0} ms", HttpRequestConfig.Timeout.TotalMilliseconds));
            dump.AppendLine(string.Format("Request Status:     \t{0}", RequestStatus));
            // Prints empty when no HttpWebRequest was stored.
            dump.AppendLine(string.Format("CurrentConnections: \t{0}", HttpRequestConfig.Request?.ServicePoint.CurrentConnections));
            dump.AppendLine(string.Format("Concurrent Requests:\t{0}", HttpRequestConfig.ConcurrentRequestCount));
            dump.AppendLine(string.Format("Max Requests:       \t{0}", HttpRequestConfig.ConcurrentMaxRequestCount));
            dump.AppendLine(string.Format("Response Status:    \t{0}", ResponseStatus));
            dump.AppendLine("RespStat. Text:     \t" + StatusText);
            dump.AppendLine(string.Format("Duration:           \t{0:#0} ms", RequestDuration.TotalMilliseconds));
            if (Exception != null)
            {
                dump.AppendLine(string.Format("Exception:          \t{0}", Exception));
            }
            dump.AppendLine(string.Format("Content Length:     \t{0} Bytes from {1}", ContentLength, ContentLengthSource));
            dump.AppendLine(string.Format("Expected Cont. Len.:\t{0} Bytes", HttpRequestConfig.ExpectedContentLength));

            dump.AppendLine(string.Format("Response URI:       \t{0}", Response?.ResponseUri));

            dump.AppendLine(@"=========================");

            // A status of 503 includes the payload, 404 does not, and any negative status does.
            if ((ResponseStatus >= 500 && ResponseStatus < 600) || ResponseStatus < 0)
            {
                dump.AppendLine(@"===== Payload Info: =====");
                // Resolves to BufferBuilder.ToString with its default, which flushes and decodes
                // the whole in-memory payload with Encoding.Default.
                dump.AppendLine(Data.ToString());
                dump.AppendLine(@"=========================");
            }

            dump.AppendLine(@"HTTP Response Information End <<<<<");

            return dump.ToString();
        }

    }
}
