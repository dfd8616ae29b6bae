using System;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Class that implements the IServiceToken interface so it can be registered in the Service catalog.
    /// </summary>
    /// <typeparam name="TService">This is the service type for this token.</typeparam>
    public class ServiceToken<TService> : IServiceToken<TService>
    {
        #region Construction
        /// <summary>
        /// C'tor that is needed for registering the plugin services.
        /// </summary>
        /// <param name="source">The instance guid of the tool which provides the service.</param>
        /// <param name="service">The service provided by the tool.</param>
        public ServiceToken(Guid source, TService service)
        {
            // SourceGuid tells which tool or host provided the service; the host uses its own
            // instance guid.
            this.SourceGuid = source;

            // Service is cleared only through DestroyServiceToken, which sets it to default.
            this.Service = service;

        }

        /// <summary>
        /// Destroys a token.
        /// </summary>
        /// <remarks>
        /// The token only drops its reference to the service, so that the service is no longer held by this token.
        /// </remarks>
        public void DestroyServiceToken()
        {
            Service = default(TService);
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is the remote guid the service provided us (i.e. the tool identifier).
        /// </summary>
        public Guid SourceGuid { get; private set; }

        /// <summary>
        /// This is the service itself.
        /// </summary>
        public TService Service { get; private set; }

        #endregion
    }
}
