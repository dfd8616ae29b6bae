/*
 * Gives plugin code access to services held by the tool host, IHost. The lookup methods await the
 * host's GetServicesAsync, with or without a component id, and unwrap the Service of the entries
 * it returns. GetToolInstance does not look anything up: it gives the stored host to a factory
 * that the caller supplies.
 */
namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
#region  Usings

    using Zallevia.Plugin.CPX_AP.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Threading.Tasks;

    using Zallevia.Plugin.CPX_AP.Common.Properties;
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;

    using Zallevia.Tool.Contract;

    using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

#endregion  // Usings

    /// <summary>
    ///     Service manager collecting all services.
    /// </summary>
    [Export(typeof(IServiceProvider))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    internal class ServiceProvider : IServiceProvider
    {
        private readonly IHost _host;

        /// <summary>
        ///     Initialises a new instance of the <see cref="ServiceProvider" /> class.
        /// </summary>
        /// <param name="host">Tool host <see cref="IHost" />.</param>
        [ImportingConstructor]
        public ServiceProvider([NotNull] IHost host)
        {
            // A null host is rejected here, so the other members can use _host without checking
            // it.
            _host = host ?? throw new ArgumentNullException(nameof(host));
        }

        public async Task<TService> GetServiceAsync<TService>(Guid componentId)
        {
            var result = await _host.GetServicesAsync<TService>(componentId);
            var token = result?.FirstOrDefault();
            // Only the first entry is used. A null or empty result gives default(TService), which
            // is null for reference types.
            return token == null ? default(TService) : token.Service;
        }

        public async Task<TService> GetFirstMatchingServiceAsync<TService>()
        {
            var entries = await _host.GetServicesAsync<TService>();
            var token = entries?.FirstOrDefault();
            return token == null ? default(TService) : token.Service;
        }

        public async Task<IReadOnlyList<TService>> GetServicesAsync<TService>()
        {
            var entries = await _host.GetServicesAsync<TService>();
            // When the host returns null, this returns null, not an empty list.
            return entries?.Select(x => x.Service).ToList();
        }

        public async Task<ITool> GetToolInstance(Guid componentId, Func<IHost, Guid, Task<ITool>> localToolProvider)
        {
            // The caller's factory gets the stored host and the component id, and its result is
            // returned unchanged.
            return await localToolProvider(_host, componentId);
        }
    }
}
