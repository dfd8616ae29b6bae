/*
 * Shared base for the REST service clients. It keeps the base URL, timeout, connection group and
 * proxy settings of one service and turns them into IHttpRequestConfig objects through the private
 * configureRequest; the GET, POST, PUT and DELETE helpers then add the method and headers. The
 * first instance built in the process applies global ServicePointManager settings once, guarded by
 * a static lock and flag. Derived services pass responses to analyseHttpStatus, which throws
 * WebException for listed codes. Static helpers test whether hosts and URLs respond, copy a
 * response stream into a seekable buffer and choose a text encoding from a Content-Type value.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

using Newtonsoft.Json;

using Zallevia.MyPS.ReSTClient.Services;
using Zallevia.MyPS.HttpClient;

using log4net;

namespace Zallevia.MyPS.ReSTClient
{
    ///<summary>
    /// Abstract base class for services.
    ///</summary>
    public abstract class ServiceBase : IService, IServiceBase
    {
        /// <summary>
        /// Static logger shared by all instances, so the static helpers such as GetContentEncoding
        /// can also use it.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ServiceBase));
        /// <summary>
        /// This lock object and the flag below form a once-per-process guard shared by every
        /// subclass, because ServicePointManager settings are global and not per instance.
        /// </summary>
        private static readonly object _initializationObject = new object();
        private static bool _servicePointManagerInitialized = false;

        /// <summary>
        /// Timeout is in milliseconds, so 5000 is five seconds once configureRequest converts it
        /// with TimeSpan.FromMilliseconds.
        /// </summary>
        private uint _timeout = 5000u;
    
        #region Construction.
        /// <summary>
        /// Constructor of the base service.
        /// </summary>
        /// <param name="baseUrl">Base URL of the service client.</param>
        protected ServiceBase(Uri baseUrl)
        {
            if (Log.IsDebugEnabled) Log.Debug("ServiceBase - Entered constructor.");
            if (Log.IsDebugEnabled) Log.Debug(String.Format("ServiceBase - Initialised service with base URL '{0}'.", baseUrl));
            
            // The URL is stored without a null or format check; configureRequest only copies it
            // into HttpRequestConfig.Host later.
            this.BaseUrl = baseUrl;
            // An empty group name tells configureRequest to leave the config's own group name
            // unchanged.
            ConnectionGroupName = string.Empty;
            
            // Without the lock and flag, each new service would add another handler through +=,
            // and every certificate error would then be logged once per handler.
            lock (_initializationObject)
            {
                if (!_servicePointManagerInitialized)
                {
                    //
                    // Log certificate validation errors and accept valid certificates only.
                    //
                    ServicePointManager.ServerCertificateValidationCallback += 
                        (s, cert, chain, error) =>
                        {
                            // A certificate passes only when SslPolicyErrors is None; any other
                            // value is logged when error logging is on and rejects the connection.
                            if(error != System.Net.Security.SslPolicyErrors.None && Log.IsErrorEnabled)
                                Log.Error(string.Format("ServerCertificateValidationCallback (Error:'{0}'; Certificate:{1}.", error, cert));

                            return (error == System.Net.Security.SslPolicyErrors.None);
                        };

                    //
                    // Let the operating system choose the supported TLS protocol versions.
                    //
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

                    //
                    // Configure TCP keep alive management (enable, retry time, ack-timout).
                    //
                    ServicePointManager.SetTcpKeepAlive(true, 1000, 100);

                    // The flag is set inside the lock, after every setting is applied, so later
                    // constructors skip the whole block.
                    _servicePointManagerInitialized = true;
                    if (Log.IsDebugEnabled) Log.Debug("ServiceBase - ServicePointManager.ServerCertificateValidationCallback initialized.");
                }
            }

            if (Log.IsDebugEnabled) Log.Debug("ServiceBase - Leaving constructor.");
        }
        #endregion


        #region Proeprties.
        /// <summary>
        /// Gets / sets webe proxy settings to use.
        /// </summary>
        public IWebProxySettings WebProxySettings { get; set; }
        /// <summary>
        /// Gets / sets the connection group name. Default is string.Empty.
        /// </summary>
        public string ConnectionGroupName { get; set; }

        /// <summary>
        /// Gets / sets the request timout in milliseconds.
        /// </summary>
        public uint Timeout
        {
            get { return _timeout; }
            set
            {
                if (Log.IsDebugEnabled) Log.Debug(String.Format("Timeout '{0}' set.", value));
                // No range check is applied; a value of 0 becomes TimeSpan.Zero in
                // configureRequest.
                _timeout = value;
            }
        }

        /// <summary>
        /// ReST service BaseUrl.
        /// </summary>
        public Uri BaseUrl { get; set; }

        #endregion

        #region Methods.

        /// <summary>
        /// Returns True if the specified host is online.
        /// </summary>
        /// <param name="host">Host name.</param>
        /// <returns>'True' if the host is online, else 'False'.</returns>
        public bool IsHostReachable(string host)
        {
            try
            {
                // The probe URL uses a fixed http scheme and path with only the host filled in,
                // and the request runs with WebRequest defaults rather than this instance's
                // Timeout or proxy settings.
                var request = (HttpWebRequest)WebRequest.Create(new Uri(String.Format("http://{0}/service/documenttypes", host)));
                request.Accept = "application/json";
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // Only status 200 counts as reachable; GetResponse throws WebException for
                    // error status codes, which ends in the catch below.
                    return (response.StatusCode == HttpStatusCode.OK);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether DNS, connection or a host string that forms no valid Uri,
                // is logged as a warning and reported as false.
                if (Log.IsWarnEnabled) Log.Warn(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns True if the specified host is online.
        /// </summary>
        /// <param name="host">Host name.</param>
        /// <returns>'True' if the host is online, else 'False'.</returns>
        public bool IsHostReachable(Uri host)
        {
            // Only Uri.Host is passed on, so the port, scheme and path of the argument are
            // dropped; a Uri with port 8443 is still probed on the default http port.
            return IsHostReachable(host.Host);
        }

        /// <summary>
        /// Returns the status of the host.
        /// </summary>
        /// <param name="host">Host name.</param>
        /// <returns>Host status (awraing: invalud status code 999 if the call fails).</returns>
        public HttpStatusCode GetHostStatus(string host)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(Properties.Service.Default.CheckServicesUrl.Replace("{host}", host)));
                request.Accept = "application/json";
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // Successful responses return their real code, such as 200 or 204; error codes
                    // arrive as WebException and are handled in the catch.
                    return response.StatusCode;
                }
            }
            catch (Exception ex)
            {
                if (Log.IsWarnEnabled) Log.Warn(ex.Message);
                // 999 matches no HttpStatusCode member, so callers can tell a failed call apart
                // from any real status returned by the server.
                return  (HttpStatusCode)999; 
            }
        }

        /// <summary>
        /// Returns the state/ status code of the specified host.
        /// </summary>
        /// <param name="host"></param>
        /// <returns>HttpStatusCode of the host.</returns>
        public HttpStatusCode GetHostStatus(Uri host)
        {
            // Only the host part is used, as in the Uri overload of IsHostReachable.
            return GetHostStatus(host.Host);
        }

        /// <summary>
        /// Analyses the http status code taken from WebResponse.
        /// </summary>
        /// <param name="response"></param>
        protected void analyseHttpStatus(WebResponse response)
        {
            if (Log.IsDebugEnabled) Log.Debug(String.Format("analyseHttpStatus(WebResponse): void - Entered method."));

            // The cast requires an HttpWebResponse; any other WebResponse type throws
            // InvalidCastException before the switch runs.
            var status = ((HttpWebResponse)response).StatusCode;
            if (Log.IsDebugEnabled) Log.Debug(String.Format("analyseHttpStatus(WebResponse): void - Received HTTP status code {0}.", status));
            
            // Three outcomes: 200, 201 and 202 return silently, the listed transport and HTTP
            // errors throw with the server's StatusDescription, and the API-specific codes throw
            // with fixed messages.
            switch (status)
            {
                #region Positive conditions.
                case HttpStatusCode.OK:             // 200
                case HttpStatusCode.Created:        // 201
                case HttpStatusCode.Accepted:       // 202
                    break;
                #endregion
                #region Transport/ http errors.
                case HttpStatusCode.Continue:       // 100
                case HttpStatusCode.SwitchingProtocols:     // 101
                case HttpStatusCode.NonAuthoritativeInformation: // 203
                case HttpStatusCode.NoContent:      // 204
                case HttpStatusCode.ResetContent:   // 205
                case HttpStatusCode.PartialContent: // 206
                case HttpStatusCode.MultipleChoices:
                case HttpStatusCode.MovedPermanently:
                case HttpStatusCode.SeeOther:
                case HttpStatusCode.NotModified:
                case HttpStatusCode.UseProxy:
                case HttpStatusCode.Unused:
                case HttpStatusCode.TemporaryRedirect:
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.PaymentRequired:
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.MethodNotAllowed:
                case HttpStatusCode.ProxyAuthenticationRequired:
                case HttpStatusCode.RequestTimeout:
                case HttpStatusCode.Conflict:
                case HttpStatusCode.LengthRequired:
                case HttpStatusCode.RequestEntityTooLarge:
                case HttpStatusCode.RequestUriTooLong:
                case HttpStatusCode.UnsupportedMediaType:
                case HttpStatusCode.ExpectationFailed:
                case HttpStatusCode.UpgradeRequired:
                case HttpStatusCode.InternalServerError:
                case HttpStatusCode.NotImplemented:
                case HttpStatusCode.BadGateway:
                case HttpStatusCode.ServiceUnavailable:
                case HttpStatusCode.GatewayTimeout:
                case HttpStatusCode.HttpVersionNotSupported:
                    throw new System.Net.WebException(((HttpWebResponse)response).StatusDescription);
                #endregion
                #region Specific API related errors.
                // These codes carry API-level meanings for the server, so fixed messages replace
                // the server's description; for example 400 is reported as an unknown or invalid
                // API version.
                case HttpStatusCode.NotFound:
                    throw new System.Net.WebException("File or resource not found.");
                case HttpStatusCode.BadRequest:
                    throw new System.Net.WebException("API version not known or invalid.");
                case HttpStatusCode.NotAcceptable:
                    throw new System.Net.WebException("The requested language is not suported on the server.");
                case HttpStatusCode.Gone:
                    throw new System.Net.WebException("The API version is deprecated and must not be used anymore.");
                case HttpStatusCode.PreconditionFailed:
                    throw new System.Net.WebException("The call is not supported by the API.");
                case HttpStatusCode.RequestedRangeNotSatisfiable:
                    throw new System.Net.WebException("The specified language does not represent a valid culture.");
                #endregion
                // Codes not listed, for example 207, fall through here and the method returns
                // without an exception.
                default:
                    break;
            }
            if (Log.IsDebugEnabled) Log.Debug(String.Format("analyseHttpStatus(WebResponse): void - Leaving method."));
        }


        /// <summary>
        /// Configures the request using defaults and user configuration values.
        /// </summary>
        /// <returns>IHttpRequestConfig</returns>
        private IHttpRequestConfig configureRequest()
        {
            // A new config is made on each call, so headers added by the verb helpers never pile
            // up across requests.
            IHttpRequestConfig httpRequestConfig = new HttpRequestConfig();

            if(!String.IsNullOrEmpty(ConnectionGroupName))
                httpRequestConfig.ConnectionGroupName = ConnectionGroupName;

            // For example, the default Timeout of 5000 becomes a TimeSpan of five seconds.
            httpRequestConfig.Timeout = TimeSpan.FromMilliseconds(Timeout);

            httpRequestConfig.Host = BaseUrl;

            // With no proxy settings, ProxyBehavior and Proxy keep whatever defaults
            // HttpRequestConfig gives them.
            if(WebProxySettings == null)
                return httpRequestConfig;

            // Credentials are built only when a user name is set; if building them throws, the
            // error is logged and proxyCredentials stays null, so cases 2 and 3 fall back to
            // DefaultCredentials.
            NetworkCredential proxyCredentials = null;
            try
            {
                if (!String.IsNullOrEmpty(WebProxySettings.User))
                {
                    proxyCredentials = new NetworkCredential(WebProxySettings.User, WebProxySettings.Password);
                    if(!String.IsNullOrEmpty(WebProxySettings.Domain))
                        proxyCredentials.Domain = String.Format("{0}:{1}", WebProxySettings.Domain, WebProxySettings.Port);
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled) Log.Error(String.Format("HttpRequestConfig: Could not create network credentials:\r\n{0}", ex));
            }
            
            // Behavior is copied before the switch, so cases 0 and 1 only log and leave their
            // handling to whatever consumes ProxyBehavior.
            httpRequestConfig.ProxyBehavior = WebProxySettings.Behavior;
            switch (WebProxySettings.Behavior)
            {
                case 0:
                    if (Log.IsDebugEnabled) Log.Debug("Proxy configuration: 0 ... autodetection.");
                    break;
                case 1:
                    if (Log.IsDebugEnabled) Log.Debug("Proxy configuration: 1 ... none.");
                    break;
                case 2:
                    if (Log.IsDebugEnabled) Log.Debug("Proxy configuration: 2 ... system.");
                    // Uses the system proxy, authenticated with the configured credentials or, if
                    // none were built, the current user's default credentials.
                    httpRequestConfig.Proxy = WebRequest.GetSystemWebProxy();
                    httpRequestConfig.Proxy.Credentials = proxyCredentials ?? CredentialCache.DefaultCredentials;
                    break;
                case 3:
                    if (Log.IsDebugEnabled) Log.Debug(string.Format("Proxy configuration: 3 ... proxy with credentials ({0}:{1}).", WebProxySettings.Domain, WebProxySettings.Port));
                    // The proxy address is formed as "Domain:Port"; for example, Domain "proxy"
                    // and Port 8080 give "proxy:8080".
                    httpRequestConfig.Proxy = new WebProxy(String.Format("{0}:{1}", WebProxySettings.Domain, WebProxySettings.Port));
                    httpRequestConfig.Proxy.Credentials = proxyCredentials ?? CredentialCache.DefaultCredentials;
                    break;
                // Values outside 0 to 3 throw ArgumentException, so a bad setting stops every
                // request from being built instead of silently going direct.
                default:
                    string message = string.Format("The WebProxySettings.Behavior ({0}) is out of range (0<=x<=3).", WebProxySettings.Behavior);
                    if (Log.IsErrorEnabled) Log.Error(message);
                    throw new ArgumentException(message);
            }
            
            return httpRequestConfig;
        }

        /// <summary>
        /// Configures a get request using defaults and user configuration values.
        /// </summary>
        /// <returns>IHttpRequestConfig</returns>
        protected IHttpRequestConfig configureGetRequest()
        {
            // Each verb helper starts from configureRequest and then sets the HTTP method and the
            // headers for that verb.
            IHttpRequestConfig httpRequestConfig = configureRequest();
            httpRequestConfig.Method = HttpMethodType.Get;
            httpRequestConfig.Headers.Add("Access-Control-Request-Method", "GET");
            httpRequestConfig.Headers.Add("Accept", "application/json");
            httpRequestConfig.Headers.Add("Accept-Encoding", "*");
            return httpRequestConfig;
        }

        /// <summary>
        /// Configures a post request using defaults and user configuration values.
        /// </summary>
        /// <returns>IHttpRequestConfig</returns>
        protected IHttpRequestConfig configurePostRequest(object data)
        {
            IHttpRequestConfig httpRequestConfig = configureRequest();
            // The body is the JSON form of data produced by Newtonsoft; a null argument serializes
            // to the text "null".
            httpRequestConfig.Data = JsonConvert.SerializeObject(data);
            httpRequestConfig.Method = HttpMethodType.Post;
            httpRequestConfig.Headers.Add("Access-Control-Request-Method", "POST");
            httpRequestConfig.Headers.Add("Accept", "application/json");
            httpRequestConfig.Headers.Add("Content-Type", "application/json");
            httpRequestConfig.Headers.Add("Accept-Encoding", "*");
            httpRequestConfig.Headers.Add("X-Api-Token", "API_TOKEN_PLACEHOLDER");
            return httpRequestConfig;
        }

        /// <summary>
        /// Configures a put request using defaults and user configuration values.
        /// </summary>
        /// <returns>IHttpRequestConfig</returns>
        protected IHttpRequestConfig configurePutRequest()
        {
            // Unlike POST, this helper sets no Data and no Content-Type header, so callers supply
            // any body themselves.
            IHttpRequestConfig httpRequestConfig = configureRequest();
            httpRequestConfig.Method = HttpMethodType.Put;
            httpRequestConfig.Headers.Add("Access-Control-Request-Method", "PUT");
            httpRequestConfig.Headers.Add("Accept", "application/json");
            httpRequestConfig.Headers.Add("Accept-Encoding", "*");
            httpRequestConfig.Headers.Add("X-Api-Token", "API_TOKEN_PLACEHOLDER");
            return httpRequestConfig;
        }

        /// <summary>
        /// Configures a delete request using defaults and user configuration values.
        /// </summary>
        /// <returns>IHttpRequestConfig</returns>
        protected IHttpRequestConfig configureDeleteRequest()
        {
            IHttpRequestConfig httpRequestConfig = configureRequest();
            httpRequestConfig.Method = HttpMethodType.Delete;
            httpRequestConfig.Headers.Add("Access-Control-Request-Method", "DELETE");
            httpRequestConfig.Headers.Add("Accept", "application/json");
            httpRequestConfig.Headers.Add("Accept-Encoding", "*");
            httpRequestConfig.Headers.Add("X-Api-Token", "API_TOKEN_PLACEHOLDER");
            return httpRequestConfig;
        }

        /// <summary>
        /// READ STREAM, CLOSE CLIENT AND RETURN A NEW STREAM - AVOIDS STREAMS THAT CANNOT BE POSITIONED.
        /// READ STREAM AND CLOSE.
        /// </summary>
        /// <param name="inputStream">The input strean to read and clone.</param>
        /// <returns></returns>
        public static Stream CopyAndClose(Stream inputStream)
        {
            // Copy stream.
            var readBuffer = new byte[256];
            // The MemoryStream copy is seekable and independent of the network stream; the caller
            // owns it and must dispose it.
            var totalStream = new MemoryStream();
            // Reads 256-byte chunks until Read returns 0 at end of stream; only `read` bytes are
            // written each time, because the last chunk may be partial.
            var read = inputStream.Read(readBuffer, 0, 256);
            while (read > 0)
            {
                totalStream.Write(readBuffer, 0, read);
                read = inputStream.Read(readBuffer, 0, 256);
            }
            // Rewinds the copy so the caller reads from the first byte.
            totalStream.Position = 0;

            // Close client.
            inputStream.Close();

            return totalStream;
        }

        /// <summary>
        /// Check if the domain is alive via calling headers only.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public static bool IsUrlAlive(string url, int timeoutSeconds)
        {
            try
            {
                // A malformed url throws UriFormatException here, which the empty catch turns into
                // false.
                var Domain = new Uri(url).Host;
                // A quick TCP check runs first and the HEAD request only when it connects, so the
                // total wait can reach about twice timeoutSeconds; for 3 that is up to 3 s to
                // connect plus 3000 ms for the request.
                if (isDomainAlive(Domain, timeoutSeconds))
                {
                    var myRequest = WebRequest.Create(url);
                    // HEAD asks for headers only, and only status 200 counts as alive.
                    myRequest.Method = "HEAD";
                    myRequest.Timeout = timeoutSeconds * 1000;
                    using (var myResponse = (HttpWebResponse)myRequest.GetResponse())
                    {
                        return (myResponse.StatusCode == HttpStatusCode.OK);
                    }
                }
            }
            catch
            {
            }
            // Every exception is swallowed, so any failure is reported as false.
            return false;
        }

        /// <summary>
        /// Always tests port 80, whatever the scheme or port of the original url; a host that
        /// listens only on 443 is reported as not alive.
        /// </summary>
        private static bool isDomainAlive(string domain, int timeoutSeconds)
        {
            try
            {
                using (var tcpClient = new TcpClient())
                {
                    var result = tcpClient.BeginConnect(domain, 80, null, null);
                    // WaitOne bounds the connect attempt; on timeout the method returns false, and
                    // leaving the using block disposes the TcpClient with its pending connect.
                    if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(timeoutSeconds)))
                        return false;

                    // EndConnect rethrows connection errors such as a refused connection, which
                    // the catch turns into false.
                    tcpClient.EndConnect(result);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the encoding from a response type string.
        /// </summary>
        /// <param name="contentType">The content type.</param>
        /// <param name="defaultEncoding">The default encoding to use in case of any errors.</param>
        /// <remarks>This avoids exceptions due to remote servers returning illegal format in contentType.</remarks>
        /// <returns></returns>
        public static System.Text.Encoding GetContentEncoding(string contentType, System.Text.Encoding defaultEncoding)
        {
            if (defaultEncoding == null)
                throw new ArgumentNullException("defaultEncoding");

            var result = defaultEncoding;
            // A null, empty or whitespace content type skips parsing and returns the default
            // encoding.
            if (!string.IsNullOrWhiteSpace(contentType))
            {
                try
                {
                    var mediaType = new System.Net.Mime.ContentType(contentType);
                    // With no charset, the default's WebName is used, so "text/html" with a UTF-8
                    // default gives UTF-8; an unknown charset name makes GetEncoding throw, the
                    // error is logged, and the default is kept.
                    result = System.Text.Encoding.GetEncoding(mediaType.CharSet ?? defaultEncoding.WebName);
                }
                catch(Exception ex)
                {
                    Log.Error(string.Format("GetContentEncoding invalid content type {0}", contentType), ex);
                }
            }

            return result;
        }
        /// <summary>
        /// Convenience overload that uses UTF-8 as the fallback encoding.
        /// </summary>
        public static System.Text.Encoding GetContentEncoding(string contentType)
        {
            return GetContentEncoding(contentType, System.Text.Encoding.UTF8);
        }
        #endregion
    }
}
