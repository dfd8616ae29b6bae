using System;
using System.Net;
using System.Text;
using Zallevia.MyPS.HttpClient.Streaming;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Objekt beherbergt Informationen über Response
    /// </summary>
    public class HttpResponseInfo : IHttpResponseInfo, IDisposable
    {
        /// <summary>
        /// Created lazily by ResponseStream; stays null if nothing reads that property.
        /// </summary>
        private BufferedFileStream _responseStream;

        /// <summary>
        /// Clean-Up the resources used by this class.
        /// </summary>
        public void Dispose()
        {
            // Data is created in the constructor and has no setter, so it is never null here;
            // Response may be null.
            Response?.Dispose();
            Data.Dispose();
            CloseResponseStream();
        }

        #region constructors and destructors

        #region Private Methods

        /// <summary>
        /// Closes the <see cref="BufferedFileStream" /> instance
        /// </summary>
        private void CloseResponseStream()
        {
            _responseStream?.Dispose();
        }

        #endregion

        /// <summary>
        /// Ctor mit der URL
        /// </summary>
        public HttpResponseInfo()
        {
            // The read buffer and the lazily made response stream share the same 1024 byte size.
            Buffer = new byte[BUFFER_SIZE];
            HttpRequestConfig = new HttpRequestConfig();
            // Starts as status 408 with text "Timeout" and an Unknown request status, so a
            // response that is never filled in reads as a timeout.
            ResponseStatus = 408;
            StatusText = "Timeout";
            Data = new BufferBuilder();
            Headers = new HttpHeaders();
            RequestDuration = TimeSpan.FromTicks(0);
            Response = null;
            RequestStatus = HttpRequestStatusType.Unknown;
        }

        #endregion

        #region public members

        /// <summary>
        /// In-memory copy of the response data; it is owned by this object and disposed with it.
        /// </summary>
        public BufferBuilder Data { get; }

        /// <summary>
        /// Status Code des response
        /// </summary>
        public int ResponseStatus { get; set; }

        /// <summary>
        /// Client, der den Request gestartet hat
        /// </summary>
        public IHttpClient HttpClient { get; set; }

        /// <summary>
        /// Headers-Kollektion die beim Request gesetzt wurden.
        /// </summary>
        public HttpHeaders Headers { get; set; }

        /// <summary>
        /// ALLE zum <see cref="HttpClient"/> Call benutzten Parameter (Method, Url, Proxy, Headers etc.)
        /// </summary>
        public IHttpRequestConfig HttpRequestConfig { get; set; }

        /// <summary>
        /// Status-Text, der beim response gesetzt wurde
        /// </summary>
        public string StatusText { get; set; }

        /// <summary>
        /// Status-Variable, welche beim Request gesetzt wird nach dem er beendet wird.
        /// </summary>
        public HttpRequestStatusType RequestStatus { get; set; }

        /// <summary>
        /// Zeit, die der Request von Start bis Ende gedauert hat.
        /// </summary>
        public TimeSpan RequestDuration { get; set; }

        /// <summary>
        /// WebResponse-Instanz
        /// </summary>
        public WebResponse Response { get; set; }

        /// <summary>
        /// Stream, welcher die Rohdaten des response contents beinhaltet.
        /// </summary>
        public BufferedFileStream ResponseStream
        {
            // Each read after the first returns the same instance; the first read creates a
            // temporary file.
            get
            {
                if (_responseStream != null)
                {
                    return _responseStream;
                }

                _responseStream = new BufferedFileStream(BUFFER_SIZE);
                return _responseStream;
            }
        }

        /// <summary>
        /// Buffer fürs Lesen der asynchronen Daten
        /// </summary>
        public byte[] Buffer { get; set; }

        /// <summary>
        /// Exception, die ggf beim Request gefangen wurde.
        /// </summary>
        public HttpClientException Exception { get; set; }

        /// <summary>
        /// Länge des request-contents
        /// </summary>
        public long ContentLength { get; set; }

        /// <summary>
        /// Kennzeichnung, wie die Content-Length zustande kam. (Diverse Quellen möglich); 
        /// </summary>
        public string ContentLengthSource { get; set; }

        /// <summary>
        /// True, wenn der Call redirected wurde, sonst False
        /// </summary>
        public bool Redirected { get; set; }

        #endregion

        #region Privates

        /// <summary>
        /// Byte size for Buffer and for the response stream's file buffer.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Returns a textual summary of this HttpResponseInfo
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine();
            result.AppendLine(">>>>> HTTP Response Information:");
            result.AppendLine($"Request Method:     \t{HttpRequestConfig.Method}");
            // Url is rebuilt here, so building this summary also writes the Url debug log lines.
            result.AppendLine($"Request URI:        \t{HttpRequestConfig.Url}");
            result.AppendLine($"Timeout:            \t{HttpRequestConfig.Timeout.TotalMilliseconds:#0} ms");
            result.AppendLine($"Request Status:     \t{RequestStatus}");
            // Null when no HttpWebRequest was set, and it then prints as an empty field.
            result.AppendLine($"CurrentConnections: \t{HttpRequestConfig.Request?.ServicePoint.CurrentConnections}");
            result.AppendLine($"Concurrent Requests:\t{HttpRequestConfig.ConcurrentRequestCount}");
            result.AppendLine($"Max Requests:       \t{HttpRequestConfig.ConcurrentMaxRequestCount}");
            result.AppendLine("=== Request Headers: ====");
            result.AppendLine($"{HttpRequestConfig.Headers}");
            result.AppendLine("=========================");
            result.AppendLine("=== Response Headers: ===");
            result.AppendLine($"{Headers}");
            result.AppendLine("=========================");
            result.AppendLine($"Response Status:    \t{ResponseStatus}");
            result.AppendLine($"RespStat. Text:     \t{StatusText}");
            result.AppendLine($"Duration:           \t{RequestDuration.TotalMilliseconds:#0} ms");
            if ( Exception != null )
            {
                result.AppendLine($"Exception:          \t{Exception }");
            }

            result.AppendLine($"Content Length:     \t{ContentLength} Bytes from {ContentLengthSource}");
            result.AppendLine($"Expected Cont. Len.:\t{HttpRequestConfig.ExpectedContentLength} Bytes");
            result.AppendLine($"Response URI:       \t{Response?.ResponseUri}");
            result.AppendLine("=========================");
            // The payload is included only for server errors (500 to 599) and for negative status
            // values, and it is decoded with Encoding.Default.
            if ((ResponseStatus >= 500 && ResponseStatus < 600) || ResponseStatus < 0)
            {
                result.AppendLine("===== Payload Info: =====");
                result.AppendLine(Data.ToString() );
                result.AppendLine("=========================");
            }

            result.AppendLine("HTTP Response Information End <<<<<");

            return result.ToString();
        }

        #endregion
    }
}
