using Zallevia.Tool.Contract;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Default tool host, used by default when using the ToolManager.
    /// </summary>
    public class Host : IHost
    {
        #region private Data
        /// <summary>
        /// Reference to the ToolServiceLocator.
        /// </summary>
        private IToolServiceLocator _toolServiceLocator;

        /// <summary>
        /// List of the host services that are registered to this manager.
        /// </summary>
        private List<object> _hostServices = new List<object>();
        #endregion

        #region Construction
        /// <summary>
        /// C'tor of the host, registers the service locator.
        /// </summary>
        /// <param name="toolServiceLocator">This is the service locator.</param>
        public Host(IToolServiceLocator toolServiceLocator)
        {
            // The locator is kept until DestroyHost, which sets it to null.
            this._toolServiceLocator = toolServiceLocator;
        }

        /// <summary>
        /// Removes the host from the communicated services.
        /// </summary>
        public void DestroyHost()
        {
            //Dispose all disposable objects in the host services list
            if (_hostServices != null)
            {
                // Only services that implement IDisposable are disposed; the others are just
                // dropped from the list.
                foreach (var service in _hostServices)
                {
                    (service as IDisposable)?.Dispose();
                }

                _hostServices.Clear();
            }

            // After this point the register and list methods dereference null fields, so the host
            // cannot be used again.
            _hostServices = null;
            this._toolServiceLocator = null;
        }
        #endregion
        #region Properties

        /// <summary>
        /// returns the host guid
        /// </summary>
        public Guid InstanceGuid
        {
            get { return HostIdentifier.HostInstanceGuid; }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Creates a logger that can be used to log in this host.
        /// </summary>
        public virtual Task<ILogger> CreateLoggerAsync()
        {
            // Runs the construction on the thread pool, so the caller awaits the logger instead of
            // creating it synchronously.
            return Task.Run((Func<ILogger>)(() => new ToolLogger()));
        }

        /// <summary>
        /// Registers a host service to this host.
        /// </summary>
        /// <param name="service">This is the service that should be registered in this host (must not be <code>null</code>).</param>
        public virtual void RegisterHostService(object service)
        {
            if (service == null)
                throw new ArgumentNullException("service");

            // Registering the same service twice is ignored, so it is stored only once.
            if (!_hostServices.Contains(service))
            {
                _hostServices.Add(service);
            }
        }

        /// <summary>
        /// Removes the service registration to this host.
        /// </summary>
        /// <param name="service">The service that should no longer be registered (if the service is not registered this code does nothing).</param>
        public virtual void UnregisterHostService(object service)
        {
            // Also tolerates being called after DestroyHost has set the list to null.
            if (_hostServices != null && _hostServices.Contains(service))
            {
                _hostServices.Remove(service);
            }
        }

        /// <summary>
        /// Tries to get an instance of type TService which is registered as a host service.
        /// </summary>
        /// <typeparam name="TService">Service that should be looked up.</typeparam>
        public virtual TService GetHostService<TService>()
        {
            // Returns the first registered service assignable to TService in registration order,
            // or default when none matches or the host is destroyed.
            return (TService)_hostServices?.FirstOrDefault(s => s is TService);
        }

        /// <summary>
        /// Returns some services that were registered for a special service type.
        /// </summary>
        /// <typeparam name="TService">This is the service type, the needed services are registered for (for the type descriptor see IServiceToken<TService>).</typeparam>
        /// <returns>Returns a list of the service tokens containing the service instances of this type. If there's no instance for this type that meets your needs an empty collection is returned.</returns>
        public async Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>()
        {
            // Any matching host service comes first, followed by the services the tools provide.
            List<IServiceToken<TService>> servicesWithQuality = new List<IServiceToken<TService>>();

            TService hostService = GetHostService<TService>();
            if (hostService != null)
                servicesWithQuality.Add(new ServiceToken<TService>(HostIdentifier.HostInstanceGuid, hostService));

            try
            {
                // Locator failures are swallowed, so the caller still gets the host services
                // instead of an exception.
                IEnumerable<IServiceToken<TService>> monitorServices = await _toolServiceLocator.GetServiceTokensAsync<TService>();
                if (monitorServices != null)
                    servicesWithQuality.AddRange(monitorServices);
            }
            catch (Exception)
            {
            }

            return servicesWithQuality;
        }

        /// <summary>
        /// Returns some services that were registered for a special service type by the given source.
        /// </summary>
        /// <typeparam name="TService">This is the service type, the needed services are registered for (for the type descriptor see IServiceToken<TService>).</typeparam>
        /// <param name="source">This is the guid of the source that provides the services.</param>
        /// <returns>Returns a list of the service tokens containing the service instances of this type. If there's no instance for this type that meets your needs an empty collection is returned.</returns>
        public Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>(Guid source) //NOTE: Don't make this method async or the Tool Method Injection for services will not work!
        {
            // A request addressed to the host itself is answered from the host services; if none
            // match, the request goes on to the locator.
            if (source == HostIdentifier.HostInstanceGuid)
            {
                List<IServiceToken<TService>> servicesWithQuality = new List<IServiceToken<TService>>();
                var hostService = GetHostService<TService>();
                if (hostService != null)
                {
                    servicesWithQuality.Add(new ServiceToken<TService>(HostIdentifier.HostInstanceGuid, hostService));

                    return Task.FromResult((IEnumerable<IServiceToken<TService>>) servicesWithQuality);
                }
            }

            // Uses an empty result when the locator is gone, so callers never await a null task.
            return _toolServiceLocator?.GetServiceTokensAsync<TService>(source) ?? Task.FromResult(Enumerable.Empty<IServiceToken<TService>>());
        }
        #endregion

        /// <summary>
        /// Returns a list of all tool instance guids currently running within the <see cref="IToolHost"/>.
        /// </summary>
        /// <returns>list of running instance guids (all of them) or an empty list (if no tools are currently active)</returns>
        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync()
        {
            // The locator call runs synchronously; its result is only wrapped in an already
            // completed task.
            return Task.FromResult(_toolServiceLocator.GetListOfToolInstances());
        }

        /// <summary>
        /// Returns a list of the tool instances belonging to the specific toolGuid running within the <see cref="IToolHost"/>.
        /// </summary>
        /// <param name="toolGuid">Specific toolGuid (obtained from either the manifest file or the GetListOfTools method).</param>
        /// <returns>List of running instance guids or an empty list (if no tool is active).</returns>
        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync(Guid toolGuid)
        {
            return Task.FromResult(_toolServiceLocator.GetListOfToolInstances(toolGuid));
        }
    }
}
