namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Zallevia.Tool.Contract;

    /// <summary>
    /// Interface for accessing components.
    /// </summary>
    public interface IServiceProvider
    {
        /// <summary>
        /// Returns component instance given its id.
        /// </summary>
        /// <typeparam name="TService">Type of component.</typeparam>
        /// <param name="componentId">Id of component.</param>
        /// <returns>Component instance.</returns>
        Task<TService> GetServiceAsync<TService>(Guid componentId);

        /// <summary>
        /// Returns the first instance of the component that matches the provided type.
        /// </summary>
        Task<TService> GetFirstMatchingServiceAsync<TService>();

        /// <summary>
        /// Returns a list of all instances of component that match the provided type.
        /// </summary>
        Task<IReadOnlyList<TService>> GetServicesAsync<TService>();

        /// <summary>
        /// Gets a tool instance according to the component id. If the tool is locally registered, use the
        /// provided local tool to create a new tool instance.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="localToolProvider">If the tool is local, the provider to create a tool.</param>
        /// <returns>The tool instance.</returns>
        Task<ITool> GetToolInstance(Guid componentId, Func<IHost, Guid, Task<ITool>> localToolProvider);        
    }
}
