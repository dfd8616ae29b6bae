/*
 * Sets up one access point for a group of cloud service handlers. The constructor creates every
 * handler. Init then builds four HttpClient instances and gives each handler its client or clients
 * and its base address. The handlers are split between two roots: IdBaseUri feeds one group and
 * ProjectsBaseUri the other, each through a private setter that resolves a relative path per
 * handler. Init has to run before any handler sends a request, because only Init assigns the
 * clients and base addresses. Dispose releases the clients that Init created.
 */
using System;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using Zallevia.ToolSuite.SDK;
using Zallevia.Cloud.Interfaces;
using System.Net.Http;
using Microsoft.Azure.Storage.Blob;
using System.Threading;
using System.Net;
using Microsoft.AspNetCore.Http;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Implements ICloudClient by exposing handler instances as get-only properties, so callers
    /// reach the services through those handlers rather than through the private HttpClient fields.
    /// </summary>
    public class CloudClient : ICloudClient, IDisposable
    {
        private Uri _idBaseUri;
        private HttpClient _client;
        /// <summary>
        /// The infinite-timeout clients are not cut off by HttpClient.Timeout, so their requests
        /// run until they finish, fail or are cancelled.
        /// </summary>
        private HttpClient _infiniteClient;
        private HttpClient _ioddClient;
        private HttpClient _infiniteNoRedirectClient;
        private Uri _projectsBaseUri;

        public CloudClient()
        {
            AvailabilityHandler = new AvailabilityHandler();
            UpdateHandler = new UpdateHandler();
            FirmwareHandler = new FirmwareHandler();
            ContentHandler = new ContentHandler();
            DocumentsHandler = new DocumentsHandler();
            ErrorReportsHandler = new ErrorReportsHandler();
            DocumentTypesHandler = new DocumentTypesHandler();
            ProductsHandler = new ProductsHandler();
            LicenseHandler = new LicenseHandler();
            ProductSearchHandler = new ProductSearchHandler();
            TelemetryHandler = new TelemetryHandler();
            ProjectsHandler = new ProjectsHandler();
            UserInfoHandler = new UserInfoHandler();
            IODDHandler = new IODDHandler();
            AppHandler = new AppHandler();
            ApddHandler = new ApddHandler();
        }

        /// <summary>
        /// The null-conditional calls let Dispose run before Init, when no client exists yet,
        /// without throwing.
        /// </summary>
        public void Dispose()
        {
            _client?.Dispose();
            _infiniteClient?.Dispose();
            _ioddClient?.Dispose();
            _infiniteNoRedirectClient?.Dispose();
        }

        public void Init(Uri idBaseUri, Uri projectsBaseUri, System.Net.IWebProxy webProxy, TimeSpan timeout, string apiToken)
        {
            try
            {
                //
                // .Net blocks DELETE requests with an undefined body.
                // By using reflection we can bypass this restriction.
                // See https://support.microsoft.com/en-us/kb/2708170 for details
                //
                System.Net.WebRequest req = System.Net.WebRequest.Create(string.Concat("https://host.is.not.important"));
                req.Method = "GET";
                // If either non-public member is missing on the running framework, the lookup
                // returns null and the next call throws; the empty catch swallows that, so Init
                // goes on to configure the clients either way.
                Object currentMethod = req.GetType().GetProperty("CurrentMethod", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(req);
                currentMethod.GetType().GetField("ContentBodyNotAllowed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(currentMethod, false);
            }
            catch { }

            // Assigning these properties pushes each base address to its handlers through the
            // private setters, which depend on the constructor having already created every
            // handler.
            IdBaseUri = idBaseUri;
            ProjectsBaseUri = projectsBaseUri;

            // Both handlers use the same proxy and differ only in the boolean passed to the
            // builder; each one is shared by two of the HttpClient instances below.
            HttpClientHandler addHeaderHandler = HttpClientHandlerBuilder.NewSecureClientHandler(webProxy, true);
            HttpClientHandler ignoreSslHandler = HttpClientHandlerBuilder.NewSecureClientHandler(webProxy, false);

            _ioddClient = new HttpClient(ignoreSslHandler, true)
            {
                Timeout = timeout
            };
            _client = new HttpClient(addHeaderHandler, true)
            {
                Timeout = timeout
            };

            // Shares its handler with _client but gets no default headers, because the token is
            // added only to _client and _ioddClient.
            _infiniteClient = new HttpClient(addHeaderHandler, true)
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            };

            _infiniteNoRedirectClient = new HttpClient(ignoreSslHandler, true)
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            };

            // A null, empty or whitespace token adds no header at all, so requests on every client
            // then go out without X-Api-Token.
            if (!string.IsNullOrWhiteSpace(apiToken))
            {
                _client.DefaultRequestHeaders.Add("X-Api-Token", apiToken);
                _ioddClient.DefaultRequestHeaders.Add("X-Api-Token", apiToken);
            }

            ((HandlerBase)AvailabilityHandler).Client = _client;
            ((HandlerBase)UpdateHandler).Client = _client;
            ((HandlerBase)FirmwareHandler).Client = _client;
            ((HandlerBase)ContentHandler).Client = _client;
            ((ContentHandler)ContentHandler).InfiniteClient = _infiniteClient;
            ((ISecondaryHandler)ContentHandler).SecondaryClient = _infiniteNoRedirectClient;
            ((HandlerBase)DocumentsHandler).Client = _client;
            ((HandlerBase)ErrorReportsHandler).Client = _client;
            ((HandlerBase)DocumentTypesHandler).Client = _client;
            ((HandlerBase)ProductsHandler).Client = _client;
            ((HandlerBase)LicenseHandler).Client = _client;
            ((HandlerBase)ProductSearchHandler).Client = _client;
            ((HandlerBase)TelemetryHandler).Client = _client;
            ((HandlerBase)ProjectsHandler).Client = _client;
            ((HandlerBase)UserInfoHandler).Client = _client;
            ((HandlerBase)IODDHandler).Client = _ioddClient;
            ((ISecondaryHandler)IODDHandler).SecondaryClient = _infiniteClient;
            ((HandlerBase)AppHandler).Client = _client;
            ((HandlerBase)ApddHandler).Client = _client;
        }

        public Uri IdBaseUri
        {
            get { return _idBaseUri; }
            // Each handler address is resolved relative to the base. With a base path of /api/,
            // the availability handler gets /api/availability/. With /api and no trailing slash,
            // the last segment is replaced and it gets /availability/.
            private set
            {
                _idBaseUri = value;
                ((HandlerBase)AvailabilityHandler).BaseUri = new Uri(_idBaseUri, "availability/");
                ((HandlerBase)UpdateHandler).BaseUri = new Uri(_idBaseUri, "update/");
                ((HandlerBase)FirmwareHandler).BaseUri = new Uri(_idBaseUri, "firmware/");
                ((HandlerBase)ProductSearchHandler).BaseUri = new Uri(_idBaseUri, "products/");
                ((HandlerBase)IODDHandler).BaseUri = new Uri(_idBaseUri, "iodd/");
                ((HandlerBase)TelemetryHandler).BaseUri = new Uri(_idBaseUri, "telemetry/");
                ((HandlerBase)ProjectsHandler).BaseUri = new Uri(_idBaseUri, "projects/");
                ((HandlerBase)UserInfoHandler).BaseUri = new Uri(_idBaseUri, "system/userinfo/");
                ((HandlerBase)AppHandler).BaseUri = new Uri(_idBaseUri, "app/");
                ((HandlerBase)ApddHandler).BaseUri = new Uri(_idBaseUri, "apdd/");
            }
        }

        public Uri ProjectsBaseUri
        {
            get { return _projectsBaseUri; }
            // ContentHandler takes the projects base unchanged. DocumentsHandler and
            // ProductsHandler both resolve to the same products/ address under it, while
            // ProductSearchHandler's products/ address sits under IdBaseUri instead.
            private set
            {
                _projectsBaseUri = value;
                ((HandlerBase)ContentHandler).BaseUri = _projectsBaseUri;
                ((HandlerBase)DocumentsHandler).BaseUri = new Uri(_projectsBaseUri, "products/");
                ((HandlerBase)ErrorReportsHandler).BaseUri = new Uri(_projectsBaseUri, "system/errors/");
                ((HandlerBase)DocumentTypesHandler).BaseUri = new Uri(_projectsBaseUri, "documenttypes/");
                ((HandlerBase)ProductsHandler).BaseUri = new Uri(_projectsBaseUri, "products/");
                ((HandlerBase)LicenseHandler).BaseUri = new Uri(_projectsBaseUri, "wibu/tickets/");
            }
        }

        /// <summary>
        /// These handler properties are get-only and set once in the constructor, so each keeps the
        /// same instance for the client's lifetime, and Init configures that instance in place.
        /// </summary>
        public IIODDHandler IODDHandler
        {
            get;
        }

        public IAvailabilityHandler AvailabilityHandler
        {
            get;
        }

        public IUpdateHandler UpdateHandler
        {
            get;
        }

        public IFirmwareHandler FirmwareHandler
        {
            get;
        }

        /// <summary>
        /// In Init this handler receives three clients: the default client, the infinite-timeout
        /// client sharing the default client's handler, and, as its secondary client, the
        /// infinite-timeout client built on the other handler.
        /// </summary>
        public IContentHandler ContentHandler
        {
            get;
        }

        public IDocumentsHandler DocumentsHandler
        {
            get;
        }

        public IErrorReportsHandler ErrorReportsHandler
        {
            get;
        }

        public IDocumentTypesHandler DocumentTypesHandler
        {
            get;
        }

        public IProductsHandler ProductsHandler
        {
            get;
        }

        public ILicenseHandler LicenseHandler
        {
            get;
        }

        public IProductSearchHandler ProductSearchHandler
        {
            get;
        }

        public ITelemetryHandler TelemetryHandler
        {
            get;
        }

        public IProjectsHandler ProjectsHandler
        {
            get;
        }

        public IUserInfoHandler UserInfoHandler
        {
            get;
        }

        public IAppHandler AppHandler
        {
            get;
        }

        /// <summary>
        /// Like AppHandler, it uses the default client carrying the token header and an address
        /// resolved under IdBaseUri.
        /// </summary>
        public IApddHandler ApddHandler
        {
            get;
        }
    }
}
