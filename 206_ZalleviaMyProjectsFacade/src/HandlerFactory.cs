using System;
using System.Net;
using System.Security;
using Zallevia.Cloud.Client;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;

namespace Zallevia.MyProjects.Facade
{
    /// <summary>
    /// Fabric class allowing to create request handlers.
    /// </summary>
    public class HandlerFactory
    {
        /// <summary>
        /// Runs once before the first factory is created and sets the protocols process-wide for
        /// every ServicePointManager connection, not just this client.
        /// </summary>
        static HandlerFactory()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }

        /// <summary>
        /// Constructor initializing a new handler factory.
        /// </summary> 
        /// <param name="idBaseUrl">Base URL of Intelligent Deployment server the client should contact.</param>
        /// <param name="projectsBaseUrl">Base URL of My Projects server the client should contact.</param>
        /// <param name="proxyMode">Mode of proxy to use.</param>
        /// <param name="proxyUser">Proxy user name.</param>
        /// <param name="proxyPass">Proxy password.</param>
        /// <param name="proxyDomain">Name of the domain if proxy authentication should be performed on this domain.</param>
        /// <param name="proxyUri">URI of proxy.</param>
        /// <param name="apiToken">API token.</param>
        /// <param name="datastore">An instance of the local datastore implementation.</param>
        public HandlerFactory(
          Uri idBaseUrl,
          Uri projectsBaseUrl,
          uint proxyMode,
          string proxyUser,
          SecureString proxyPass,
          string proxyDomain,
          Uri proxyUri,
          string apiToken,
          IDatastore datastore)
        {
            if (datastore == null)
            {
                throw new ArgumentNullException(nameof(datastore));
            }

            IWebProxy proxy = null;
            // Proxy modes: 0 auto-detect, 1 an empty WebProxy with no address, 2 the system proxy,
            // 3 an explicit proxy with credentials. Any other value leaves proxy null.
            switch (proxyMode)
            {
                case 0:
                    proxy = new AutodetectWebProxy();
                    break;
                case 1:
                    proxy = new WebProxy();
                    break;
                case 2:
                    proxy = WebRequest.GetSystemWebProxy();
                    break;
                case 3:
                    // A domain is passed only when one is given, because an empty domain would
                    // still be sent with the credentials.
                    if (!string.IsNullOrWhiteSpace(proxyDomain))
                    {
                        // The true argument bypasses the proxy for local addresses, and the empty
                        // array adds no further bypass entries.
                        proxy = new WebProxy(proxyUri, true, Array.Empty<string>(), new NetworkCredential(proxyUser, proxyPass, proxyDomain));
                    }
                    else
                    {
                        proxy = new WebProxy(proxyUri, true, Array.Empty<string>(), new NetworkCredential(proxyUser, proxyPass));
                    }
                    break;
                default:
                    break;
            }

            // All handlers share this single client, so its proxy, token and two-minute timeout
            // apply to every request.
            var newClient = new CloudClient();
            newClient.Init(idBaseUrl, projectsBaseUrl, proxy, TimeSpan.FromMinutes(2), apiToken);

            // The second argument is each handler's own timeout in seconds, e.g. 3600 (one hour)
            // for updates; AppHandler is created without one.
            AvailabilityHandler = new AvailabilityHandler(newClient, 30);
            UpdateHandler = new UpdateHandler(newClient, 3600);
            FirmwareHandler = new FirmwareHandler(newClient, datastore, 120);
            ProductSearchHandler = new ProductHandler(newClient, datastore, 60);
            ContentHandler = new ContentHandler(newClient, datastore, 30);
            SystemApiHandler = new SystemApiHandler(newClient, 20);
            InfoApiHandler = new InfoApiHandler(newClient, datastore, 20);
            LicenseHandler = new LicenseHandler(newClient, 20);
            TelemetryHandler = new TelemetryHandler(newClient, 20);
            ProjectHandler = new ProjectHandler(newClient, 20);
            AppHandler = new AppHandler(newClient);


        }

        /// <summary>
        /// Access AvailabilityHandler object.
        /// </summary>
        public AvailabilityHandler AvailabilityHandler { get; }
        /// <summary>
        /// Access UpdateHandler object.
        /// </summary>
        public UpdateHandler UpdateHandler { get; }
        /// <summary>
        /// Access FirmwareHandler object.
        /// </summary>
        public FirmwareHandler FirmwareHandler { get; }

        /// <summary>
        /// Access ProductSearchHandler object.
        /// </summary>
        public ProductHandler ProductSearchHandler { get; }

        /// <summary>
        /// Access ContentHandler object.
        /// </summary>
        public ContentHandler ContentHandler { get; }

        /// <summary>
        /// Access SystemApiHandler object.
        /// </summary>
        public SystemApiHandler SystemApiHandler { get; }

        /// <summary>
        /// Access InfoApiHandler object.
        /// </summary>
        public InfoApiHandler InfoApiHandler { get; }

        /// <summary>
        /// Access LicenseHandler object.
        /// </summary>
        public LicenseHandler LicenseHandler { get; }

        /// <summary>
        /// Access TelemetryHandler object.
        /// </summary>
        public TelemetryHandler TelemetryHandler { get; }


        /// <summary>
        /// Access ProjectHandler object.
        /// </summary>
        public ProjectHandler ProjectHandler { get; }

        /// <summary>
        /// Access AppHandler object.
        /// </summary>
        public AppHandler AppHandler { get; set; }

    }
}
