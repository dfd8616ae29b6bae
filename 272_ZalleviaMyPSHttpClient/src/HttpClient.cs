/*
 * Sends asynchronous HTTP GET, POST, PUT and DELETE requests over HttpWebRequest and reports each
 * outcome through the Completed, Progress and Error events. A public call stores the config and
 * handlers, then a make*Request method builds the request in setupRequest (plus prepareData for a
 * body), registers it in the static concurrency counters, starts an inactivity timer and calls
 * BeginGetResponse. responseCallback then chains readCallBack through BeginRead until a zero-byte
 * read, which finishes through onCompleted; exceptions and the firing timer end through onError
 * instead. Both endings stop the timer and unregister the response info, and when the matching
 * event has no subscriber the response info is disposed there. The request, timer, stopwatch and
 * byte count are per-instance fields replaced by each new request, while the counters and lock
 * objects are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

using log4net;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Asynchronous HTTP client.
    /// Performs GET, POST, PUT and DELETE calls against HTTP(S) servers.
    /// Uses instances of HttpRequestConfig to determine the outbound request configuration.
    /// </summary>
    public class HttpClient : IHttpClient
    {
        /// <summary>
        /// Event for successfully completed response information.
        /// </summary>
        public event EventHandler<IHttpResponseInfo> Completed;

        /// <summary>
        /// Byte count passed to every BeginRead after the first one; the first read, started in
        /// responseCallback, asks for the full length of the response info's Buffer instead.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Logger named by the class's short type name, so entries appear under HttpClient rather
        /// than the namespace-qualified name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(Zallevia.MyPS.HttpClient.HttpClient).Name);

        /// <summary>
        /// Shared by all instances and changed only under syncLock: the number of currently
        /// registered requests, raised in incrementRequestCount and lowered in
        /// decrementRequestCount.
        /// </summary>
        private static int concurrentRequests = 0;
        /// <summary>
        /// Peak value of concurrentRequests for the process lifetime; nothing lowers it. Example:
        /// three requests in flight and then one finishing leaves the current count at 2 and this
        /// at 3.
        /// </summary>
        private static int maxConcurrentRequests = 0;
        private static readonly object syncLock = new object();

        /// <summary>
        /// Response infos of the registered requests. Membership, checked under syncLock, is what
        /// lets decrementRequestCount lower the count at most once per response info even when
        /// onError or onCompleted is reached more than once with the same info.
        /// </summary>
        private static readonly IList<IHttpResponseInfo> concurrentReponses = new List<IHttpResponseInfo>();

        /// <summary>
        /// Bytes received for the current response, summed in readCallBack and reported through
        /// Progress; -1 until setupRequest zeroes it. A value of 0 also marks the first read
        /// callback, the only one that logs its entry.
        /// </summary>
        private long cumulatedBytes = 0;
        /// <summary>
        /// Restarted in setupRequest; its Elapsed value is copied into RequestDuration when a
        /// request completes and in the error handlers.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch stopwatch;

        /// <summary>
        /// One-shot inactivity timer for the current request, created by startTimeoutTimer and set
        /// to null under disposeLock when it is stopped or when it fires.
        /// </summary>
        private Timer timeoutTimer;
        /// <summary>
        /// Raised before the timer is released so resetTimeoutTimer stops calling Change on a timer
        /// that is being or has been disposed, where Change would throw ObjectDisposedException.
        /// </summary>
        private bool isTimeoutTimerDisposed = false;

        /// <summary>
        /// The request most recently built by setupRequest; onError aborts it, and readCallBack
        /// compares its Address with the configured Url to flag a redirect.
        /// </summary>
        private HttpWebRequest request = null;

        /// <summary>
        /// When true, readCallBack leaves the Data buffer alone and only feeds ResponseStream. Only
        /// Get can set it; Delete, Post and Put clear it, while Execute keeps whatever the last
        /// public call left.
        /// </summary>
        private bool isDownload = false;

        /// <summary>
        ///     Constructs a new instance of the HttpClient class.
        /// </summary>
        public HttpClient()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("HttpClient() - Entered default constructor.");
            }

            // These two ServicePointManager calls change process-wide defaults, not this instance:
            // at most two connections per endpoint for service points created afterwards, and TCP
            // keepalive probes starting after 1000 ms idle and repeated every 100 ms.
            ServicePointManager.DefaultConnectionLimit = 2;
            ServicePointManager.SetTcpKeepAlive(true, 1000, 100);

            // Reset flag.
            isDownload = false;

            cumulatedBytes = -1;
            stopwatch = new System.Diagnostics.Stopwatch();
            request = null;

            if (Log.IsDebugEnabled)
            {
                Log.Debug("HttpClient() - Leaving default constructor.");
            }
        }

        /// <summary>
        ///     Constructs a new instance of the HttpClient class.
        /// </summary>
        /// <param name="config">The HTTP client configuration.</param>
        /// <param name="completedHandler">Callback when request is completed.</param>
        /// <param name="progressHandler">Callback when response is arriving.</param>
        /// <param name="errorHandler">Callback when request is erroring.</param>
        public HttpClient(
            IHttpRequestConfig config,
            EventHandler<IHttpResponseInfo> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null) : this()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("HttpClient(IHttpRequestConfig, EventHandler<IHttpResponseInfo>, EventHandler<ProgressEventArgs>) - Entered constructor.");
            }

            // Storing the config sends nothing; Execute has to be called afterwards to start the
            // request.
            this.RequestConfig = config;

            // Assigning with = inside the class replaces every handler already subscribed to the
            // event instead of adding one, while a null argument leaves the current subscription
            // in place. Get, Delete, Post and Put repeat this pattern, so handlers from an earlier
            // call survive a later call that passes null.
            if (completedHandler != null)
            {
                this.Completed = completedHandler;
            }

            if (progressHandler != null)
            {
                this.Progress = progressHandler;
            }

            if (errorHandler != null)
            {
                this.Error = errorHandler;
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("HttpClient(IHttpRequestConfig, EventHandler<IHttpResponseInfo>, EventHandler<ProgressEventArgs>) - Leaving constructor.");
            }
        }

        /// <summary>
        /// Success ending, reached from readCallBack after the zero-byte read. Stopping the timer
        /// first keeps it from reporting a timeout for a response that has already completed. With
        /// no Completed subscriber the response info is disposed here; otherwise the handler
        /// receives it and disposing it is left to that handler.
        /// </summary>
        private void onCompleted(IHttpResponseInfo responseInfo)
        {
            stopTimeoutTimer();
            decrementRequestCount(nameof(onCompleted), responseInfo);

            if (this.Completed == null)
            {
                responseInfo.Dispose();
                return;
            }

            this.Completed.Invoke(this, responseInfo);
        }

        /// <summary>
        /// Event for the progress an HTTP request takes.
        /// </summary>
        public event EventHandler<HttpProgressEventArgs> Progress;

        /// <summary>
        /// Every chunk counts as activity: rescheduling the timer before raising Progress makes the
        /// timeout measure silence between reads, not total transfer time. Example: with a
        /// 30-second timeout, a body arriving in chunks every 10 seconds for five minutes never
        /// times out, while a single 31-second gap does.
        /// </summary>
        private void onProgress(HttpProgressEventArgs args)
        {
            resetTimeoutTimer();
            Progress?.Invoke(this, args);
        }

        /// <summary>
        /// Event for an HTTP request that fails during its operation.
        /// </summary>
        public event EventHandler<HttpErrorEventArgs> Error;

        /// <summary>
        /// Shared failure ending for thrown exceptions and the timeout. Aborting first stops the
        /// underlying request; a callback that then fails on the aborted request can arrive here
        /// again, and decrementRequestCount ignores a response info it has already removed. With no
        /// Error subscriber the response info is disposed here.
        /// </summary>
        private void onError(HttpErrorEventArgs args)
        {
            request?.Abort(); 

            stopTimeoutTimer();

            decrementRequestCount(nameof(onError), args.ResponseInfo);

            if (Error == null)
            {
                args.ResponseInfo.Dispose();
                return;
            }

            Error?.Invoke(this, args);
        }

        /// <summary>
        /// The underlying HTTP request information.
        /// </summary>
        public IHttpRequestConfig RequestConfig { get; set; }

        /// <summary>
        /// The URL of remote server undergoing an HTTP request.
        /// </summary>
        public Uri Url
        {
            // Reads through RequestConfig, so it throws NullReferenceException while no config is
            // set; setupRequest builds the HttpWebRequest from this value.
            get
            {
                return this.RequestConfig.Url;
            }
        }

        /// <summary>
        ///     Executes an asynchronous HTTP GET request.
        /// </summary>
        /// <param name="config">The HTTP request configuration.</param>
        /// <param name="completedHandler">Callback when request is completed.</param>
        /// <param name="progressHandler">Callback when response is arriving.</param>
        /// <param name="errorHandler">Callback when request is erroring.</param>
        /// <param name="isFileDownload">Specified the HTTP operation is a file download.</param>
        public void Get(IHttpRequestConfig config,
            EventHandler<IHttpResponseInfo> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null,
            bool isFileDownload = false)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Get(IHttpRequestConfig, IHttpClientListener): void - Entered method.");
            }

            // The flag stays in effect for this instance until the next public call changes it.
            this.isDownload = isFileDownload;

            // The caller's config object is kept and changed in place, not copied: its Method is
            // overwritten next, and setupRequest later stores the created HttpWebRequest on it as
            // well. A null config throws NullReferenceException on the next line, outside the try
            // in makeGetRequest, so it reaches the caller rather than the Error event.
            this.RequestConfig = config;
            this.RequestConfig.Method = HttpMethodType.Get;

            if (completedHandler != null)
            {
                this.Completed = completedHandler;
            }

            if (progressHandler != null)
            {
                this.Progress = progressHandler;
            }

            if (errorHandler != null)
            {
                this.Error = errorHandler;
            }

            // Returns once BeginGetResponse is queued; the outcome arrives later through the
            // events, raised from the asynchronous callbacks.
            makeGetRequest();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Get(IHttpRequestConfig, IHttpClientListener): void - Leaving method.");
            }
        }

        /// <summary>
        ///     Executes an asynchronous HTTP DELETE request.
        /// </summary>
        /// <param name="config">The HTTP request configuration.</param>
        /// <param name="completedHandler">Callback when request is completed.</param>
        /// <param name="progressHandler">Callback when response is arriving.</param>
        /// <param name="errorHandler">Callback when request is erroring.</param>
        public void Delete(IHttpRequestConfig config,
            EventHandler<IHttpResponseInfo> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Delete(IHttpRequestConfig, IHttpClientListener): void - Entered method.");
            }

            // DELETE has no download mode, so a response body, if one arrives, is collected into
            // Data.
            this.isDownload = false;

            this.RequestConfig = config;
            // The Method stored here is what setupRequest reads. Any Data left on a reused config
            // stays on it, but DELETE never writes a body.
            this.RequestConfig.Method = HttpMethodType.Delete;

            if (completedHandler != null)
            {
                this.Completed = completedHandler;
            }

            if (progressHandler != null)
            {
                this.Progress = progressHandler;
            }

            if (errorHandler != null)
            {
                this.Error = errorHandler;
            }

            makeDeleteRequest();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Delete(IHttpRequestConfig, IHttpClientListener): void - Leaving method.");
            }
        }

        /// <summary>
        ///     Executes an asynchronous HTTP POST request.
        /// </summary>
        /// <param name="data">Data to transmit in HTTP request.</param>
        /// <param name="config">The HTTP request configuration.</param>
        /// <param name="completedHandler">Callback when request is completed.</param>
        /// <param name="progressHandler">Callback when response is arriving.</param>
        /// <param name="errorHandler">Callback when request is erroring.</param>
        public void Post(object data,
            IHttpRequestConfig config,
            EventHandler<IHttpResponseInfo> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Post(object, IHttpRequestConfig, IHttpClientListener): void - Entered method.");
            }

            this.isDownload = false;

            this.RequestConfig = config;
            this.RequestConfig.Method = HttpMethodType.Post;
            // The body is kept on the config; prepareData later turns it into text with
            // Convert.ToString and sends it as ASCII, so a non-string object is sent as its string
            // conversion.
            this.RequestConfig.Data = data;

            if (completedHandler != null)
            {
                this.Completed = completedHandler;
            }

            if (progressHandler != null)
            {
                this.Progress = progressHandler;
            }

            if (errorHandler != null)
            {
                this.Error = errorHandler;
            }

            // Unlike GET and DELETE, the body upload runs synchronously inside this call before it
            // returns.
            makePostRequest();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Post(object, IHttpRequestConfig, IHttpClientListener): void - Leaving method.");
            }
        }

        /// <summary>
        ///     Executes an asynchronous HTTP PUT request.
        /// </summary>
        /// <param name="data">Data to transmit in HTTP request.</param>
        /// <param name="config">The HTTP request configuration.</param>
        /// <param name="completedHandler">Callback when request is completed.</param>
        /// <param name="progressHandler">Callback when response is arriving.</param>
        /// <param name="errorHandler">Callback when request is erroring.</param>
        public void Put(object data,
            IHttpRequestConfig config,
            EventHandler<IHttpResponseInfo> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Put(object, IHttpRequestConfig, IHttpClientListener): void - Entered method.");
            }

            this.isDownload = false;

            this.RequestConfig = config;
            this.RequestConfig.Method = HttpMethodType.Put;
            // Data from this call replaces any earlier value on the config, which a later GET on
            // the same config still carries but never sends.
            this.RequestConfig.Data = data;

            if (completedHandler != null)
            {
                this.Completed = completedHandler;
            }

            if (progressHandler != null)
            {
                this.Progress = progressHandler;
            }

            if (errorHandler != null)
            {
                this.Error = errorHandler;
            }

            // PUT goes through the same body path as POST, including the synchronous upload before
            // this call returns.
            makePutRequest();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Put(object, IHttpRequestConfig, IHttpClientListener): void - Leaving method.");
            }
        }

        /// <summary>
        ///     Executes an asynchronous HTTP request (GET, POST, PUT or DELETE) specified in RequestConfig.Method.
        /// </summary>
        public void Execute()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Execute(): void - Entered method.");
            }

            // Only the config and its Host are checked here; a problem with Url shows up later
            // inside the make*Request try and is reported through Error instead of being thrown.
            if (this.RequestConfig == null)
                throw new ArgumentNullException(string.Format("The request needs to be configured: {0}", this.RequestConfig));

            if (this.RequestConfig.Host == null)
                throw new ArgumentException(string.Format("The request must be configured at least for a host address: {0}", this.RequestConfig));

            if (Log.IsDebugEnabled)
            {
                Log.Debug(string.Format("Execute(): void - Will execute {0} request.", this.RequestConfig.Method.DisplayName()));
            }

            // There is no default case: a Method outside these four sends nothing and raises no
            // event.
            switch (this.RequestConfig.Method)
            {
                case HttpMethodType.Post:
                    makePostRequest();
                    break;
                case HttpMethodType.Put:
                    makePutRequest();
                    break;
                case HttpMethodType.Delete:
                    makeDeleteRequest();
                    break;
                case HttpMethodType.Get:
                    makeGetRequest();
                    break;
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Execute(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Builds a fresh HttpWebRequest for the current config and links it to the response info.
        /// Every make*Request runs this before incrementRequestCount, so an exception here, such as
        /// an invalid Url or a restricted header, reaches processException without the request ever
        /// being counted. The config Timeout becomes int milliseconds for both request timeouts (30
        /// s gives 30000); beyond Int32.MaxValue ms, about 24.8 days, Convert.ToInt32 throws.
        /// </summary>
        private void setupRequest(IHttpResponseInfo responseInfo)
        {
            // TCP keepalive .NET configuration.
            // Note the HTTP layer keepalive configuration below: request.KeepAlive = true
            // These two are separate since they act on different layers (4 and 7 resp.). 
            // See: https://docs.microsoft.com/en-us/performancecounters/net-framework-networking-performance-counters
            ServicePointManager.SetTcpKeepAlive(true, 1000, 100);

            // Zeroed per request so Progress reports only this response's bytes, which also
            // re-arms readCallBack's first-read log.
            cumulatedBytes = 0;

            // Restart so each request on a reused client measures only its own elapsed time.
            stopwatch.Restart();

            request = (HttpWebRequest)WebRequest.CreateHttp(Url);
            request.Method = this.RequestConfig.Method.DisplayName();

            // Connections are pooled per group name; a null or empty name leaves the request in
            // the default group.
            if (!string.IsNullOrEmpty(this.RequestConfig.ConnectionGroupName))
            {
                request.ConnectionGroupName = this.RequestConfig.ConnectionGroupName;
            }

            // Autodetect keeps the request's default proxy, None forces a direct connection, and
            // System and Custom both take RequestConfig.Proxy as is, differing only in the log
            // line. An unrecognised value is logged and then treated like Autodetect.
            switch (this.RequestConfig.ProxyBehavior)
            {
                case ProxyBehavior.Autodetect:
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("HttpClient: Proxy was NOT set (autodetection).");
                    }
                    break;
                case ProxyBehavior.None:
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("HttpClient: Proxy was SET to NULL (no proxy).");
                    }
                    request.Proxy = null;
                    break;
                case ProxyBehavior.System:
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("HttpClient: Proxy was SET (system proxy).");
                    }
                    request.Proxy = this.RequestConfig.Proxy;
                    break;
                case ProxyBehavior.Custom:
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("HttpClient: Proxy was SET (with credentials).");
                    }
                    request.Proxy = this.RequestConfig.Proxy;
                    break;
                default:
                    if (Log.IsErrorEnabled)
                    {
                        Log.Error(string.Format("HttpClient: Wrong proxy configuration (behavior: {0})", this.RequestConfig.ProxyBehavior));
                    }
                    break;
            }

            // KeepAlive lets later requests reuse the HTTP connection within the connection limit
            // set by the constructor; redirects are followed automatically, and readCallBack
            // detects them afterwards.
            request.KeepAlive = true; // HTTP layer keepalive
            request.AllowAutoRedirect = true;

            // Has to run before prepareData opens the request stream, because HttpWebRequest
            // rejects header changes such as Content-Type once writing has started.
            addHeaders(request);

            // Note: This is a setting the time interval until the first byte of response is received.
            // Once a write stream is opened using BeginGetRequestStream, this method provides the time-out in milliseconds
            // for the BeginGetResponse operation.
            // Detailed: http://msdn.microsoft.com/en-us/library/system.net.webrequest.timeout(v=vs.110).aspx
            request.Timeout = Convert.ToInt32(this.RequestConfig.Timeout.TotalMilliseconds);

            // ReadWriteTimeout: Gets or sets a time-out when writing to or reading from a stream.
            // Does NOT impact request by upper layers. See RequestConfig.Timeout
            request.ReadWriteTimeout = Convert.ToInt32(this.RequestConfig.Timeout.TotalMilliseconds);

            // The response info receives the same config object, not a copy. The request is stored
            // on it because responseCallback reaches the request only through the response info
            // passed as async state.
            responseInfo.HttpRequestConfig = this.RequestConfig;
            responseInfo.HttpRequestConfig.Request = request;
        }

        /// <summary>
        /// Writes the body synchronously before BeginGetResponse, so POST and PUT block the caller
        /// during the upload, which the inactivity timer does not cover. A null Data becomes an
        /// empty string through Convert.ToString and sends an empty body. Encoding.ASCII replaces
        /// each non-ASCII character with '?'. Example: "x=café" is sent as the six bytes of
        /// "x=caf?".
        /// </summary>
        private void prepareData()
        {
            string data = Convert.ToString(RequestConfig.Data);

            byte[] byteArray = Encoding.ASCII.GetBytes(data);

            Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();
        }

        /// <summary>
        /// Handles exceptions thrown synchronously inside a make*Request try. The response info
        /// carries the exception wrapped in HttpClientException, while the event args carry the raw
        /// exception. Logging happens only after the Error handlers have run.
        /// </summary>
        private void processException(IHttpResponseInfo responseInfo, string message, Exception ex)
        {
            // Probably means the connection/request timed out.
            stopwatch.Stop();

            // Wrap exception oriented towards HttpClient.
            responseInfo.Exception = new HttpClientException(message, ex);
            // Elapsed time since setupRequest restarted the stopwatch, for example the time spent
            // on a failed synchronous upload.
            responseInfo.RequestDuration = this.stopwatch.Elapsed;

            // A failure before incrementRequestCount leaves this response info unregistered, so
            // onError leaves the shared counters unchanged.
            onError(new HttpErrorEventArgs() { Message = message, Exception = ex, RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });

            if (Log.IsErrorEnabled)
            {
                Log.Error(message, ex);
            }
        }

        /// <summary>
        /// Unregisters a response info and copies the new shared count onto this instance's config.
        /// The membership test makes repeated calls harmless: an info that was never registered, or
        /// was already removed, leaves both counters untouched.
        /// </summary>
        private void decrementRequestCount(string function, IHttpResponseInfo responseInfo)
        {
            lock (syncLock)
            {
                if (!concurrentReponses.Contains(responseInfo))
                {
                    return;
                }

                concurrentRequests--;
                concurrentReponses.Remove(responseInfo);

                this.RequestConfig.ConcurrentRequestCount = concurrentRequests;

                if (Log.IsDebugEnabled)
                {
                    Log.Debug(string.Format("{0}: Concurrent requests/max requests: {1}/{2}", function, (concurrentRequests + 1), maxConcurrentRequests));
                }
            }
        }

        /// <summary>
        /// Registers a response info under syncLock and copies the shared counts onto this
        /// instance's config, so the config shows a snapshot across all clients in the process, not
        /// just this one. Because the peak is updated with &gt;=, ConcurrentMaxRequestCount on this
        /// config is also refreshed when the count only equals the old peak.
        /// </summary>
        private void incrementRequestCount(string function, IHttpResponseInfo responseInfo)
        {
            lock (syncLock)
            {
                concurrentRequests++;

                if (concurrentRequests >= maxConcurrentRequests)
                {
                    maxConcurrentRequests = concurrentRequests;
                    this.RequestConfig.ConcurrentMaxRequestCount = maxConcurrentRequests;
                }

                this.RequestConfig.ConcurrentRequestCount = concurrentRequests;
                concurrentReponses.Add(responseInfo);

                if (Log.IsDebugEnabled)
                {
                    Log.Debug(string.Format("{0}: Concurrent requests/max requests: {1}/{2}", function, concurrentRequests, maxConcurrentRequests));
                }
            }
        }

        /// <summary>
        /// The order of steps matters. Setup runs first so that its failures are not counted.
        /// Registration comes before the timer and BeginGetResponse so that a callback arriving at
        /// once finds the response info registered for onCompleted or onError to remove. A new
        /// response info per request travels as the async state through every later callback.
        /// </summary>
        private void makeGetRequest()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("makeRequest(): void - Entered method.");
            }

            IHttpResponseInfo responseInfo = new HttpResponseInfo();

            try
            {
                setupRequest(responseInfo);

                incrementRequestCount("makeGetRequest()", responseInfo);

                startTimeoutTimer();

                if (Log.IsInfoEnabled)
                {
                    Log.Info($"makeGetRequest(): Before BeginGetResponse - currentConnections:  {request.ServicePoint.CurrentConnections} / Url:{RequestConfig.Url}");
                }

                // Returns immediately; from here on, responseCallback handles the response.
                request.BeginGetResponse(new AsyncCallback(responseCallback), responseInfo);
            }
            catch (WebException ex)
            {
                // Both catches route to the same handler; the WebException branch differs only in
                // its log message.
                processException(responseInfo, "makeRequest(): void - Request failed with WebException: ", ex);
            }
            catch (Exception ex)
            {
                processException(responseInfo, "makeRequest(): void - Request failed with other Exception: ", ex);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("makeRequest(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Same sequence as makeGetRequest; Delete or Execute has already placed the verb on the
        /// config, and setupRequest reads it from there.
        /// </summary>
        private void makeDeleteRequest()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("makeDeleteRequest(): void - Entered method.");
            }

            IHttpResponseInfo responseInfo = new HttpResponseInfo();

            try
            {
                setupRequest(responseInfo);

                incrementRequestCount("makeDeleteRequest()", responseInfo);

                startTimeoutTimer();

                if (Log.IsInfoEnabled)
                {
                    Log.Info($"makeDeleteRequest(): Before BeginGetResponse - currentConnections:  {request.ServicePoint.CurrentConnections} / Url:{RequestConfig.Url}");
                }

                request.BeginGetResponse(new AsyncCallback(responseCallback), responseInfo);
            }
            catch (WebException ex)
            {
                processException(responseInfo, "makeDeleteRequest(): void - Request failed with WebException: ", ex);
            }
            catch (Exception ex)
            {
                processException(responseInfo, "makeDeleteRequest(): void - Request failed with other Exception: ", ex);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("makeRemakeDeleteRequestquest(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Differs from GET and DELETE only by prepareData, placed after setupRequest, which
        /// applies headers such as Content-Type, and before registration, so the synchronous upload
        /// is neither counted nor timed by the inactivity timer.
        /// </summary>
        private void makePostRequest()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("makePostRequest(): void - Entered method.");
            }

            IHttpResponseInfo responseInfo = new HttpResponseInfo();

            try
            {
                setupRequest(responseInfo);

                prepareData();

                incrementRequestCount("makePostRequest()", responseInfo);

                startTimeoutTimer();

                if (Log.IsInfoEnabled)
                {
                    Log.Info($"makePostRequest(): Before BeginGetResponse - currentConnections:  {request.ServicePoint.CurrentConnections} / Url:{RequestConfig.Url}");
                }

                request.BeginGetResponse(new AsyncCallback(responseCallback), responseInfo);
            }
            catch (WebException ex)
            {
                processException(responseInfo, "makePostRequest(): void - Request failed with WebException: ", ex);
            }
            catch (Exception ex)
            {
                processException(responseInfo, "makePostRequest(): void - Request failed with other Exception: ", ex);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("makePostRequest(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Mirrors makePostRequest step for step, including prepareData before registration; only
        /// the verb already on the config differs.
        /// </summary>
        private void makePutRequest()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("makePutRequest(): void - Entered method.");
            }

            IHttpResponseInfo responseInfo = new HttpResponseInfo();

            try
            {
                setupRequest(responseInfo);

                prepareData();

                incrementRequestCount("makePutRequest()", responseInfo);

                startTimeoutTimer();

                if (Log.IsInfoEnabled)
                {
                    Log.Info($"makePutRequest(): Before BeginGetResponse - currentConnections:  {request.ServicePoint.CurrentConnections} / Url:{RequestConfig.Url}");
                }

                request.BeginGetResponse(new AsyncCallback(responseCallback), responseInfo);
            }
            catch (WebException ex)
            {
                processException(responseInfo, "makePutRequest(): void - Request failed with WebException: ", ex);
            }
            catch (Exception ex)
            {
                processException(responseInfo, "makePutRequest(): void - Request failed with other Exception: ", ex);
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("makePutRequest(): void - Leaving method.");
            }
        }

        /// <summary>
        /// Creates a one-shot System.Threading.Timer: it is due after the config Timeout, and a
        /// period of zero makes it fire only once. The current request is passed as state so
        /// timeoutCallback can read its address and response. The flag is cleared only after the
        /// timer exists, which lets resetTimeoutTimer reschedule it.
        /// </summary>
        private void startTimeoutTimer()
        {
            this.timeoutTimer = new Timer(this.timeoutCallback, this.request, this.RequestConfig.Timeout, TimeSpan.Zero);
            this.isTimeoutTimerDisposed = false;
        }

        /// <summary>
        /// Static, so stopping, rescheduling and expiry of the timers of every client all serialize
        /// on this lock; a client waiting in stopTimeoutTimer holds it for up to a second.
        /// </summary>
        private readonly static object disposeLock = new object();

        /// <summary>
        /// Stops non-null instances of the underlying timer.
        /// Waits up to a second for the underlying timer to dispose.
        /// </summary>
        private void stopTimeoutTimer()
        {
            // Dispose(WaitHandle) returns true when this call performed the disposal, and it
            // signals the handle once any callback already running has finished; the wait caps
            // that at 1000 ms. The handle is disposed only when it was signalled in time. The null
            // check is repeated inside the lock because timeoutCallback may have released the
            // timer in between.
            if (this.timeoutTimer == null) return;

            ManualResetEvent disposeWaitHandle = new ManualResetEvent(false);

            // Set before taking the lock so that a resetTimeoutTimer waiting on the lock sees it
            // and skips Change.
            this.isTimeoutTimerDisposed = true;

            // See: https://stackoverflow.com/questions/25638610/does-system-threading-timer-delay-the-timeoutcallback-to-dispose-itself
            lock (disposeLock)
            {
                if (timeoutTimer != null && timeoutTimer.Dispose(disposeWaitHandle))
                {
                    if (disposeWaitHandle.WaitOne(1000))
                    {
                        disposeWaitHandle.Dispose();
                    }
                }

                timeoutTimer = null;
            }
        }

        private readonly static object resetLock = new object();

        /// <summary>
        /// Moves the due time a full Timeout ahead of now and keeps the timer one-shot. Nothing
        /// happens once the timer has been stopped or has fired, and nothing happens before
        /// startTimeoutTimer has run, while the field is still null.
        /// </summary>
        private void resetTimeoutTimer()
        {
            lock (disposeLock)
            {
                if (!this.isTimeoutTimerDisposed)
                {
                    timeoutTimer?.Change(this.RequestConfig.Timeout, TimeSpan.Zero);
                }
            }
        }

        /// <summary>
        /// Runs when no activity rescheduled the timer within Timeout. It builds a new response
        /// info describing the timeout, with status Timeout, code 408 and the elapsed time, and
        /// raises Error with it; onError also aborts the request field, which ends the pending
        /// asynchronous operation. An exception while building that info is reported through Error
        /// instead, with status Error.
        /// </summary>
        private void timeoutCallback(object state)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("timeoutCallback(object, bool): void - Entered method.");
            }

            // Probably means the connection/request timed out.
            stopwatch.Stop();

            // The single-shot timer has fired; release it here without waiting on this callback,
            // so onError finds no timer left to stop.
            lock (disposeLock)
            {
                this.isTimeoutTimerDisposed = true;
                timeoutTimer?.Dispose();
                timeoutTimer = null;
            }

            IHttpResponseInfo responseInfo = new HttpResponseInfo();

            try
            {
                // The timer state is the request that was current when the timer started; a null
                // state skips the timeout details but still raises Error.
                HttpWebRequest request = state as HttpWebRequest;

                // Do nothing when restoring connection.
                if (request != null)
                {
                    // Approximate what was sent.
                    responseInfo.HttpRequestConfig.Host = request.Address;
                    responseInfo.HttpRequestConfig.Timeout = this.RequestConfig.Timeout;
                    responseInfo.HttpRequestConfig.Request = request;

                    // Try to fetch the response.
                    if (request.HaveResponse)
                    {
                        // HaveResponse guards this call, so GetResponse is attempted only when a
                        // response has already been received.
                        responseInfo.Response = request.GetResponse();
                        responseInfo.StatusText += string.Format("\r\n{0}", (responseInfo.Response as HttpWebResponse).StatusDescription);
                    }

                    // Response is failed.
                    responseInfo.RequestDuration = this.stopwatch.Elapsed;
                    responseInfo.RequestStatus = HttpRequestStatusType.Timeout;
                    // 408 is the HTTP Request Timeout code, reported here as the response status
                    // for a timeout detected on the client side.
                    responseInfo.ResponseStatus = 408;
                    responseInfo.StatusText = "A timeout has occured trying to process an HTTP request.";

                    if (Log.IsWarnEnabled)
                    {
                        Log.Warn(string.Format("timeoutCallback(object, bool): void - Request timed out: {0}.", responseInfo));
                    }
                }

                onError(new HttpErrorEventArgs() { Message = "The request timed out.", RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error("timeoutCallback(object, bool): void - Request failed with other Exception: ", ex);
                }

                responseInfo.Exception = new HttpClientException("timeoutCallback(object, bool): void - Request failed with other Exception: ", ex);
                responseInfo.RequestStatus = HttpRequestStatusType.Error;

                onError(new HttpErrorEventArgs() { Message = "timeoutCallback(object, bool): void - Request failed with other Exception: ", Exception = ex, RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("timeoutCallback(object, bool): void - Leaving method.");
            }
        }

        /// <summary>
        /// Completes BeginGetResponse and starts the read loop. The reset counts the arrival of the
        /// response headers as activity. The content length is computed once here for the response
        /// info, and the first BeginRead uses the full Buffer. If the request, the response or its
        /// stream is null, no read starts and no event is raised here, so the rescheduled timer
        /// ends the request.
        /// </summary>
        private void responseCallback(IAsyncResult ar)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("responseCallback(IAsyncResult): void - Entered method.");
            }

            resetTimeoutTimer();

            IHttpResponseInfo responseInfo = null;

            try
            {
                responseInfo = (IHttpResponseInfo)ar.AsyncState;
                responseInfo.HttpClient = this;
                HttpWebRequest request = responseInfo.HttpRequestConfig.Request;

                if (request != null)
                {
                    // EndGetResponse throws WebException for error statuses such as 404 as well as
                    // for network failures; the catch below tells these apart by whether
                    // wex.Response is set.
                    responseInfo.Response = (HttpWebResponse)request.EndGetResponse((IAsyncResult)ar);

                    if (responseInfo.Response != null)
                    {
                        Stream responseStream = responseInfo.Response.GetResponseStream();

                        if (responseStream != null)
                        {
                            string source;

                            responseInfo.ContentLength = extractContentLength(responseInfo.Response, out source);
                            responseInfo.ContentLengthSource = source;

                            responseStream.BeginRead(responseInfo.Buffer, 0, responseInfo.Buffer.Length, new AsyncCallback(readCallBack), responseInfo);
                        }
                    }
                }
            }
            catch (WebException wex)
            {
                stopwatch.Stop();

                if (Log.IsErrorEnabled)
                {
                    Log.Error("responseCallback(IAsyncResult): void - Error receiving response: ", wex);
                }

                if (responseInfo != null)
                {
                    responseInfo.HttpClient = this;
                    responseInfo.Exception = new HttpClientException("responseCallback(IAsyncResult): void - Error receiving response: ", wex);
                    responseInfo.RequestStatus = HttpRequestStatusType.Error;
                    responseInfo.RequestDuration = this.stopwatch.Elapsed;
                    responseInfo.StatusText = wex.Message + string.Format(" ({0}).", wex.Status);

                    // A server answer with an error status: its description, headers and code are
                    // kept on the response info.
                    if (wex.Response != null)
                    {
                        responseInfo.Response = wex.Response;
                        responseInfo.StatusText = (wex.Response as HttpWebResponse).StatusDescription;
                        responseInfo.Headers = transformHeaders(wex.Response.Headers);
                        responseInfo.ResponseStatus = (int)(wex.Response as HttpWebResponse).StatusCode;

                        // A slow error answer is relabelled: when the duration exceeds Timeout,
                        // 408 replaces the server's code. Example: with Timeout at 10 s, a 502
                        // arriving after 12 s yields 408 with the note appended, while the same
                        // 502 after 3 s keeps 502.
                        if (responseInfo.RequestDuration > RequestConfig.Timeout)
                        {
                            responseInfo.ResponseStatus = Convert.ToInt32(HttpStatusCode.RequestTimeout);
                            responseInfo.StatusText += " This is possibly due to a timeout condition (see request duration).";
                        }
                        else
                        {
                            responseInfo.ResponseStatus = (int)(wex.Response as HttpWebResponse).StatusCode;
                        }
                    }

                    if (Log.IsErrorEnabled)
                    {
                        // Here request is the field, because the local declared inside the try is
                        // out of scope in this catch.
                        Log.Error(string.Format("HttpClient WebException occured ({0}): {1}.", request?.Address, wex));
                    }
                }

                // Error is raised even when no response info could be read from the async state;
                // the args still carry the raw exception and the config.
                onError(new HttpErrorEventArgs() { Message = "responseCallback(IAsyncResult): void - Error receiving response: ", Exception = wex, RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });
            }
            catch (Exception ex)
            {
                stopwatch.Stop();

                if (Log.IsErrorEnabled)
                {
                    Log.Error("responseCallback(IAsyncResult): void - Other error receiving response:  ", ex);
                }

                if (responseInfo != null)
                {
                    responseInfo.HttpClient = this;
                    responseInfo.Exception = new HttpClientException("responseCallback(IAsyncResult): void - Other error receiving response:  ", ex);
                    responseInfo.RequestStatus = HttpRequestStatusType.Error;
                    responseInfo.RequestDuration = this.stopwatch.Elapsed;
                }

                onError(new HttpErrorEventArgs() { Message = "responseCallback(IAsyncResult): void - Other error receiving response:  ", Exception = ex, RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("responseCallback(IAsyncResult): void - Leaving method.");
            }
        }

        /// <summary>
        /// Chooses the body length in three steps: the Content-Length value when it is zero or
        /// more, otherwise a parsable X-Body-Length header, otherwise Int32.MaxValue so that
        /// progress consumers get a positive total. The out parameter source names the step that
        /// was used. Example: no Content-Length (ContentLength -1) with X-Body-Length 5120 gives
        /// 5120; with that header missing or set to "abc", 2147483647.
        /// </summary>
        private long extractContentLength(WebResponse response, out string source)
        {
            // Populate from metadata.
            long contentLength = response.ContentLength;

            // WebResponse.ContentLength is -1 when the server sent no Content-Length header.
            if (contentLength >= 0)
            {
                source = "'Content-length' header.";
                return contentLength;
            }

            WebHeaderCollection headers = response.Headers;

            // Try "X-Body-Length"
            if (headers.AllKeys.Contains("X-Body-Length"))
            {
                // A negative numeric X-Body-Length parses and is returned as it is; at the end of
                // the body, readCallBack replaces a negative ContentLength with the length of the
                // received data.
                if (!long.TryParse(headers["X-Body-Length"], out contentLength))
                {
                    source = "default value due to empty 'X-Body-Length' header.";
                    contentLength = Int32.MaxValue; // To show progress.
                }
                else
                {
                    source = "'X-Body-Length' header.";
                    long.TryParse(headers["X-Body-Length"], out contentLength);
                }
            }
            else
            {
                source = "default value due to empty 'X-Body-Length' header.";
                contentLength = Int32.MaxValue; // To show progress.
            }

            return contentLength;
        }

        /// <summary>
        /// One step of the read loop, re-entered through BeginRead until EndRead returns 0. Each
        /// step reschedules the timer, adds the chunk to cumulatedBytes and raises Progress, the
        /// final zero-byte read included. Example: a 2500-byte body read as 1024, 1024 and 452
        /// bytes gives Progress with 1024, 2048 and 2500, and then 2500 again just before
        /// completion.
        /// </summary>
        private void readCallBack(IAsyncResult ar)
        {
            resetTimeoutTimer();

            if (cumulatedBytes == 0)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug($"readCallBack(IAsyncResult): void - Entered method.");
                }
            }

            IHttpResponseInfo responseInfo = null;

            try
            {
                responseInfo = (IHttpResponseInfo)ar.AsyncState;
                Stream responseStream = responseInfo.Response.GetResponseStream();

                long bytesRead = responseStream.EndRead(ar);

                cumulatedBytes += bytesRead;

                // Raise progress event.
                string source = string.Empty;
                // Recomputed on every chunk from the same headers, so TotalBytes stays constant
                // within one response.
                long contentLen = extractContentLength(responseInfo.Response, out source);

                onProgress(new HttpProgressEventArgs() { CurrentBytes = cumulatedBytes, TotalBytes = contentLen, Request = responseInfo.HttpRequestConfig.Request });

                if (bytesRead > 0)
                {
                    // In download mode the bytes go only to ResponseStream, so Data stays empty
                    // and its Length, used below when ContentLength is negative, is zero.
                    if (!isDownload)
                    {
                        responseInfo.Data.Append(responseInfo.Buffer, 0, (Int32)bytesRead);

                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug($"readCallBack(IAsyncResult): void - Buffer size: {responseInfo.Data.Length} bytes, adding another {bytesRead}.");
                        }
                    }

                    // ResponseStream receives every chunk in both modes. The chunk sits in the
                    // shared Buffer that the next BeginRead overwrites, so this append has to
                    // happen before reading again.
                    responseInfo.ResponseStream.Append(responseInfo.Buffer, 0, (Int32)bytesRead);

                    // Read more.
                    responseStream.BeginRead(responseInfo.Buffer, 0, BUFFER_SIZE, new AsyncCallback(readCallBack), responseInfo);
                }
                else
                {
                    // End of the body: every final field is filled in before onCompleted, so
                    // handlers see status, description, headers and duration together.
                    responseInfo.HttpClient = this;

                    if (responseInfo.ContentLength < 0)
                    {
                        responseInfo.ContentLength = responseInfo.Data.Length;
                    }

                    responseInfo.ResponseStatus = (Int32)(responseInfo.Response as HttpWebResponse).StatusCode;
                    responseInfo.StatusText = (responseInfo.Response as HttpWebResponse).StatusDescription;
                    responseInfo.RequestStatus = HttpRequestStatusType.Complete;
                    // The stopwatch is not stopped on success; Elapsed is read once here.
                    responseInfo.RequestDuration = this.stopwatch.Elapsed;

                    responseInfo.Headers = transformHeaders(responseInfo.Response.Headers);

                    // NOTE: Potential problem: when sending a file byte-wise over HTTP, e.g.
                    // ... | x | y | ...
                    // then 'x' will be in one, and 'y' in another message.
                    // Since this middleware does not know what is contained in the actual request, it cannot tell
                    // how to relevantly buffer the incoming bytes, for example to be able to process them accordingly.
                    // For this reason it alows the client to reset the buffer.
                    responseInfo.ResponseStream.Reset();

                    // HttpWebRequest.Address holds the URI that finally answered after automatic
                    // redirects, so a mismatch with the configured Url flags a redirect. Example:
                    // a configured path /a answered from /b sets Redirected, while a difference
                    // only in letter case does not.
                    if (!string.Equals(request?.Address?.ToString(), responseInfo.HttpRequestConfig?.Url?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // a proxy perhaps has redirected
                        responseInfo.Redirected = true;

                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug($"The configured Uri '{responseInfo.HttpRequestConfig?.Url}' does not match with the received (redirected) Uri '{request?.Address}'.");
                        }
                    }
                    else
                    {
                        responseInfo.Redirected = false;
                    }

                    onCompleted(responseInfo);
                }
            }
            catch (WebException wex)
            {
                // Read failures after the headers arrived; unlike the catch in responseCallback,
                // no 408 relabelling happens here.
                stopwatch.Stop();

                if (Log.IsErrorEnabled)
                {
                    Log.Error("readCallBack(IAsyncResult): void - Failed reading response stream: ", wex);
                }

                if (responseInfo != null)
                {
                    responseInfo.HttpClient = this;
                    responseInfo.Exception = new HttpClientException("readCallBack(IAsyncResult): void - Failed reading response stream: ", wex);
                    responseInfo.RequestStatus = HttpRequestStatusType.Error;
                    responseInfo.RequestDuration = this.stopwatch.Elapsed;
                    responseInfo.StatusText = wex.Message + string.Format(" ({0}).", wex.Status);

                    if (wex.Response != null)
                    {
                        responseInfo.Response = wex.Response;
                        responseInfo.ResponseStatus = (int)(wex.Response as HttpWebResponse).StatusCode;
                        responseInfo.StatusText = (wex.Response as HttpWebResponse).StatusDescription;
                        responseInfo.Headers = transformHeaders(wex.Response.Headers);
                        responseInfo.ResponseStatus = (int)(wex.Response as HttpWebResponse).StatusCode;
                    }
                }

                onError(new HttpErrorEventArgs() { Message = "readCallBack(IAsyncResult): void - Failed reading response stream: ", Exception = wex, RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });
            }
            catch (Exception ex)
            {
                // Any other failure during reading, such as a null Response or stream on the
                // response info, is reported through Error with status Error.
                stopwatch.Stop();

                if (Log.IsErrorEnabled)
                {
                    Log.Error("readCallBack(IAsyncResult): void - Failed reading response stream: ", ex);
                }

                if (responseInfo != null)
                {
                    responseInfo.HttpClient = this;
                    responseInfo.Exception = new HttpClientException("readCallBack(IAsyncResult): void - Failed reading response stream: ", ex);
                    responseInfo.RequestStatus = HttpRequestStatusType.Error;
                    responseInfo.RequestDuration = this.stopwatch.Elapsed;
                }

                onError(new HttpErrorEventArgs() { Message = "readCallBack(IAsyncResult): void - Failed reading response stream: ", Exception = ex, RequestConfig = this.RequestConfig, ResponseInfo = responseInfo });
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("readCallBack(IAsyncResult): void - Leaving method.");
            }
        }

        /// <summary>
        /// Copies the config headers onto the request. Accept, Transfer-Encoding and Content-Type
        /// are restricted headers that HttpWebRequest accepts only through its properties, so they
        /// are routed there; any other restricted header passed to Headers.Add throws
        /// ArgumentException, which reaches Error through the make*Request catch. Keys are matched
        /// case-insensitively by lowering them. Gzip and deflate decompression is enabled inside
        /// the loop, so it applies only when at least one header is configured.
        /// </summary>
        private void addHeaders(HttpWebRequest httpWebRequest)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("addHeaders(HttpWebRequest): void - Entered method.");
            }

            // NOTE: CAREFULL: Setting an incorrect header may cause the client to not be able to read the response!
            foreach (KeyValuePair<string, string> header in RequestConfig.Headers)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug(string.Format("addHeaders(HttpWebRequest): void - Adding header (key: value) : {0}: {1}.", header.Key, header.Value));
                }

                // Indicate which decompression scheme to use.
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                switch (header.Key.ToLower())
                {
                    case "accept":
                        httpWebRequest.Accept = header.Value;
                        break;
                    case "transfer-encoding":
                        httpWebRequest.TransferEncoding = header.Value;
                        break;
                    case "content-type":
                        httpWebRequest.ContentType = header.Value;
                        break;
                    default:
                        // Headers.Add appends, so a key repeated in the config ends up with both
                        // values rather than only the last one.
                        httpWebRequest.Headers.Add(header.Key, header.Value);
                        break;
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("addHeaders(HttpWebRequest): void - Leaving method.");
            }
        }

        /// <summary>
        /// Converts response headers into the case-insensitive HttpHeaders dictionary.
        /// NameValueCollection.Get returns all values of a repeated header joined by commas, so
        /// each header name yields one entry. Example: two Via lines become a single
        /// comma-separated value.
        /// </summary>
        private HttpHeaders transformHeaders(System.Collections.Specialized.NameValueCollection responseHeaders)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("transformHeaders(NameValueCollection): HttpHeaders - Entered method.");
            }

            HttpHeaders transformedHeaders = new HttpHeaders();

            foreach (string key in responseHeaders.AllKeys)
            {
                string value = responseHeaders.Get(key);

                transformedHeaders.Add(key, value);

                if (Log.IsDebugEnabled)
                {
                    Log.Debug(string.Format("transformHeaders(NameValueCollection): HttpHeaders - {0}: {1}.", key, value));
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("transformHeaders(NameValueCollection): HttpHeaders - Leaving method.");
            }

            return transformedHeaders;
        }
    }
}
