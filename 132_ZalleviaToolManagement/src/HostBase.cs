using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Base class for host implementations.
    /// </summary>
    public abstract class HostBase : IHost
    {
        #region FIELDS
        readonly List<object> _hostServices = new List<object>();
        readonly ToolServiceLocator _toolServiceLocator;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of <see cref="HostBase"/>.
        /// </summary>
        protected HostBase(ToolServiceLocator toolServiceLocator)
        {
            _toolServiceLocator = toolServiceLocator;
        }
        #endregion

        #region PUBLIC
        #region PROPERTIES
        /// <summary>
        /// The unique guid of this host instance.
        /// </summary>
        public Guid InstanceGuid
        {
            get
            {
                // Every host instance in the process reports this same shared guid.
                return HostIdentifier.HostInstanceGuid;
            }
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Creates the logger.
        /// </summary>
        /// <returns></returns>
        public abstract Task<ILogger> CreateLoggerAsync();

        /// <summary>
        /// Registers a host service.
        /// </summary>
        /// <param name="service">The host service.</param>
        public virtual void RegisterHostService(object service)
        {
            // Duplicates are skipped using the service's own equality, so the same instance
            // registered twice is kept once.
            if (!_hostServices.Contains(service))
            {
                _hostServices.Add(service);
            }
        }

        /// <summary>
        /// Unregisters a host service.
        /// </summary>
        /// <param name="service">The host service.</param>
        public virtual void UnregisterHostService(object service)
        {
            if (_hostServices.Contains(service))
            {
                _hostServices.Remove(service);
            }
        }

        /// <summary>
        /// Gets a host service.
        /// </summary>
        /// <returns></returns>
        public virtual TService GetHostService<TService>()
        {
            // Matches only when the service's concrete type implements TService as an interface;
            // asking for a class type, or for a type the service merely derives from, finds
            // nothing. With no match the result is default(TService), so null for reference types.
            return (TService)_hostServices.FirstOrDefault(s => s.GetType().GetInterfaces().Contains(typeof(TService)));
        }

        /// <summary>
        /// Gets data services from tools.
        /// </summary>
        public async Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>()
        {
            var tokens = new List<IServiceToken<TService>>();

            var hostService = GetHostService<TService>();

            if (hostService != null)
            {
                // A matching host service shadows every tool: the tools are not asked at all, and
                // the caller gets exactly one token tagged with the host's guid.
                tokens.Add(new ServiceToken<TService>(HostIdentifier.HostInstanceGuid, hostService));
                return tokens;
            }

            return await _toolServiceLocator.GetServiceTokensAsync<TService>();
        }

        /// <summary>
        /// Gets data services from tools.
        /// </summary>
        public async Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>(Guid source)
        {
            // Only a request aimed at the host's own guid looks at host services; any other source
            // goes straight to the tools.
            if (source == HostIdentifier.HostInstanceGuid)
            {
                var tokens = new List<IServiceToken<TService>>();

                var hostService = GetHostService<TService>();

                if (hostService != null)
                {
                    tokens.Add(new ServiceToken<TService>(HostIdentifier.HostInstanceGuid, hostService));
                    return tokens;
                }
            }

            // Also reached when the host guid was asked for but no host service matches, so the
            // tool locator decides what that request returns.
            return await _toolServiceLocator.GetServiceTokensAsync<TService>(source);
        }

        /// <summary>
        /// Gets list of all tool instance guids.
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync()
        {
            return Task.FromResult(_toolServiceLocator.GetListOfToolInstances());
        }

        /// <summary>
        /// Gets list of a onces specific tool instances per guid.
        /// </summary>
        /// <param name="toolGuid"></param>
        /// <returns></returns>
        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync(Guid toolGuid)
        {
            return Task.FromResult(_toolServiceLocator.GetListOfToolInstances(toolGuid));
        }
        #endregion
        #endregion
    }
}
