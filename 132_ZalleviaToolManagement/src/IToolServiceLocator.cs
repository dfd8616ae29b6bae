using Zallevia.Tool.Contract;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Serive to locate tools that provide a specific service interface.
    /// </summary>
    public interface IToolServiceLocator
    {
        /// <summary>
        /// Occurs when an exception occurs while querying for service.
        /// </summary>
        event EventHandler<ToolServiceExceptionEventArgs> ExceptionOccurred;

        /// <summary>
        /// Sets the disabled tools guids.
        /// </summary>
        /// <param name="value">Enumeration of disabled tool Guids.</param>
        void SetDisabledTools(IEnumerable<Guid> value);

        /// <summary>
        /// Check whether a tool is disabled or not.
        /// </summary>
        /// <param name="toolGuid">The tool guid to check.</param>
        /// <returns><c>true</c> if the tool is marked as disabled. Otherwise <c>false</c>.</returns>
        bool IsToolDisabled(Guid toolGuid);

        /// <summary>
        /// Gets the tool options of tools that provide a specific service.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <returns>The list if <see cref="IServiceToken&lt;TService&gt;"/></returns>
        Task<IEnumerable<IServiceToken<TService>>> GetServiceTokensAsync<TService>();

        /// <summary>
        /// Gets the tool options of tools that provide a specific service.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <param name="source">The instance identifier to use.</param>
        Task<IEnumerable<IServiceToken<TService>>> GetServiceTokensAsync<TService>(Guid source);

        /// <summary>
        /// Gets the service from the first tool instance that provide it.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <returns>
        /// The service instance or null if the service does not exist or not supported. (<c>IServiceQuery</c> returned <c>false</c>).
        /// This happens when the service was not registered within the protocol (aka IntfTooling.tin) or because the protocol does not support it.
        /// </returns>
        Task<TService> GetServiceAsync<TService>();

        /// <summary>
        /// Gets the service from the specified tool instance.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <param name="source">The instance identifier to use.</param>
        /// <returns>
        /// The service instance or null if the service does not exist or not supported. (<c>IServiceQuery</c> returned <c>false</c>).
        /// This happens when the service was not registered within the protocol (aka IntfTooling.tin) or because the protocol does not support it.
        /// </returns>
        Task<TService> GetServiceAsync<TService>(Guid source);

        /// <summary>
        /// Gets the list of identifiers of instances of all function tools.
        /// </summary>
        IEnumerable<Guid> GetListOfToolInstances();

        /// <summary>
        /// Gets the list of identififiers of instances of a specific function tool.
        /// </summary>
        /// <param name="toolGuid">The tool Guid of the function tool.</param>
        IEnumerable<Guid> GetListOfToolInstances(Guid toolGuid);

        /// <summary>
        /// Registers a callback method that is called when <see cref="GetServiceTokensAsync&lt;TService&gt;(Guid)"/> was called.
        /// </summary>
        /// <param name="beforeGetServiceAsync">The callback method.</param>
        void RegisterBeforeGetServiceCallback(Func<Type, Guid, Task> beforeGetServiceAsync);

        /// <summary>
        /// Unregisters a previously registered callaback method from <see cref="RegisterBeforeGetServiceCallback"/>.
        /// </summary>
        /// <param name="beforeGetServiceAsync">The callback method to unregister.</param>
        void UnregisterBeforeGetServiceCallback(Func<Type, Guid, Task> beforeGetServiceAsync);
    }
}
