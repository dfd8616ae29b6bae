using Zallevia.Tool.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Serive to locate tools that provide a specific service interface.
    /// </summary>
    public class ToolServiceLocator : IToolServiceLocator
    {
        #region Fields

        private readonly IToolManager _toolManager;
        private readonly List<Func<Type, Guid, Task>> _beforeGetSerivceCallbacks = new List<Func<Type, Guid, Task>>();

        /// <summary>
        /// Null means no tool is disabled. The array is replaced as a whole by SetDisabledTools and
        /// never modified in place.
        /// </summary>
        private Guid[] _disabledTools;

        #endregion

        /// <summary>
        /// Constructor with <see cref="IToolManager"/>.
        /// </summary>
        /// <param name="toolManager">The tool manager to use.</param>
        public ToolServiceLocator(IToolManager toolManager)
        {
            _toolManager = toolManager;
        }

        /// <summary>
        /// Occurs when an exception occurs while querying for service.
        /// </summary>
        public event EventHandler<ToolServiceExceptionEventArgs> ExceptionOccurred;

        /// <summary>
        /// Sets the disabled tools guids.
        /// </summary>
        /// <param name="value">Enumeration of disabled tool Guids.</param>
        public void SetDisabledTools(IEnumerable<Guid> value)
        {
            // Copies the sequence into an array so that later changes to the caller's collection
            // have no effect. Passing null clears the disabled list.
            _disabledTools = value?.ToArray();
        }

        /// <summary>
        /// Check whether a tool is disabled or not.
        /// </summary>
        /// <param name="toolGuid">The tool guid to check.</param>
        /// <returns><c>true</c> if the tool is marked as disabled. Otherwise <c>false</c>.</returns>
        public bool IsToolDisabled(Guid toolGuid) => _disabledTools?.Contains(toolGuid) == true;

        /// <summary>
        /// Gets the tool options of tools that provide a specific service.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <returns>The list if <see cref="IServiceToken&lt;TService&gt;"/></returns>
        public async Task<IEnumerable<IServiceToken<TService>>> GetServiceTokensAsync<TService>()
        {
            var result = new List<IServiceToken<TService>>();
            // Only initialized and enabled tools are asked here. Function tools come before device
            // tools, so GetServiceAsync without a source prefers a function tool when both offer
            // the service.
            foreach (var toolMonitor in _toolManager.FunctionToolMonitors.Where(m => _toolManager.IsToolInitialized(m.Instance) && !IsToolDisabled(m.Token.Manifest.ToolGuid)))
            {
                try
                {
                    // Tools are awaited one after another, so a slow tool delays all later ones in
                    // the list.
                    var service = await toolMonitor.Instance.GetServiceAsync<TService>();
                    if (service != null)
                        result.Add(new ServiceToken<TService>(toolMonitor.InstanceGuid, service));
                }
                catch (Exception exception)
                {
                    // A failing tool is reported through ExceptionOccurred and skipped, so one
                    // faulty plug-in does not hide services offered by the others.
                    var token = toolMonitor.Token;
                    ExceptionOccurred?.Invoke(this, new ToolServiceExceptionEventArgs(token.Manifest, $"{token.Manifest.Id}.GetServiceAsync({typeof(TService).Name})", exception));
                }
            }

            foreach (var toolMonitor in _toolManager.DeviceToolMonitors.Where(m => _toolManager.IsToolInitialized(m.Instance) && !IsToolDisabled(m.Token.Manifest.ToolGuid)))
            {
                try
                {
                    var service = await toolMonitor.Instance.GetServiceAsync<TService>();
                    if (service != null)
                        result.Add(new ServiceToken<TService>(toolMonitor.InstanceGuid, service));

                }
                catch (Exception exception)
                {
                    // Same handling as for function tools: report and continue with the next
                    // device tool.
                    var token = toolMonitor.Token;
                    ExceptionOccurred?.Invoke(this, new ToolServiceExceptionEventArgs(token.Manifest, $"{token.Manifest.Id}.GetServiceAsync({typeof(TService).Name})", exception));
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the service from the first tool instance that provide it.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <returns>The service instance or null if the service does not exist or not supported. (<c>IServiceQuery</c> returned <c>false</c>).
        /// This happens when the service was not registered within the protocol (aka IntfTooling.tin) or because the protocol does not support it.</returns>
        public async Task<TService> GetServiceAsync<TService>()
        {
            // A null service is never added to the list, so a null return here means no enabled,
            // initialized tool offered the service, or every tool that was asked failed.
            var serviceToken = (await GetServiceTokensAsync<TService>()).FirstOrDefault();
            return serviceToken == null ? default(TService) : serviceToken.Service;
        }

        /// <summary>
        /// Gets the service from the specified tool instance.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <param name="source">The instance identifier to use.</param>
        /// <returns>
        /// The service instance or null if the service does not exist or not supported. (<c>IServiceQuery</c> returned <c>false</c>).
        /// This happens when the service was not registered within the protocol (aka IntfTooling.tin) or because the protocol does not support it.
        /// </returns>
        public async Task<TService> GetServiceAsync<TService>(Guid source)
        {
            var serviceToken = (await GetServiceTokensAsync<TService>(source)).FirstOrDefault();
            return serviceToken == null ? default(TService) : serviceToken.Service;
        }

        /// <summary>
        /// Gets the tool options of tools that provide a specific service.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <param name="source">The instance identifier to use.</param>
        /// <returns></returns>
        public async Task<IEnumerable<IServiceToken<TService>>> GetServiceTokensAsync<TService>(Guid source)
        {
            // The unlocked count check is only a cheap shortcut. The snapshot taken under the lock
            // lets callbacks register or unregister while they are being awaited without breaking
            // the loop.
            if (_beforeGetSerivceCallbacks.Count > 0)
            {
                Func<Type, Guid, Task>[] callbacks;

                lock (_beforeGetSerivceCallbacks)
                {
                    callbacks = _beforeGetSerivceCallbacks.ToArray();
                }

                foreach (var callback in callbacks)
                {
                    // Callbacks run in registration order and each one is awaited before the
                    // lookup. An exception thrown by a callback stops the lookup and is passed to
                    // the caller.
                    await callback(typeof(TService), source);
                }
            }

            var result = new List<IServiceToken<TService>>();
            // Unlike the overload without a source, this one does not check initialization and
            // does not catch exceptions, so a tool failure reaches the caller. Device tools are
            // searched before function tools here.
            foreach (var toolMonitor in _toolManager.DeviceToolMonitors.Where(m => m.InstanceGuid == source && !IsToolDisabled(m.Token.Manifest.ToolGuid)))
            {
                var service = await toolMonitor.Instance.GetServiceAsync<TService>();
                if (service != null)
                    result.Add(new ServiceToken<TService>(toolMonitor.InstanceGuid, service));
            }

            foreach (var toolMonitor in _toolManager.FunctionToolMonitors.Where(m => m.InstanceGuid == source && !IsToolDisabled(m.Token.Manifest.ToolGuid)))
            {
                var service = await toolMonitor.Instance.GetServiceAsync<TService>();
                if (service != null)
                    result.Add(new ServiceToken<TService>(toolMonitor.InstanceGuid, service));
            }

            return result;
        }

        /// <summary>
        /// Gets the list of identifiers of instances of all function tools.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Guid> GetListOfToolInstances()
        {
            var result = new List<Guid>();

            // Every enabled monitor is listed, initialized or not, and function and device tools
            // are both included.
            foreach (var toolMonitor in _toolManager.FunctionToolMonitors.Where(m => !IsToolDisabled(m.Token.Manifest.ToolGuid)))
            {
                result.Add(toolMonitor.InstanceGuid);
            }

            foreach (var toolMonitor in _toolManager.DeviceToolMonitors.Where(m =>!IsToolDisabled(m.Token.Manifest.ToolGuid)))
            {
                result.Add(toolMonitor.InstanceGuid);
            }

            return result;
        }

        /// <summary>
        /// Gets the list of identififiers of instances of a specific function tool.
        /// </summary>
        /// <param name="toolGuid">The tool Guid of the function tool.</param>
        /// <returns></returns>
        public IEnumerable<Guid> GetListOfToolInstances(Guid toolGuid)
        {
            var result = new List<Guid>();

            // The disabled list is not applied here. Function and device tool monitors are both searched.
            foreach (var toolMonitor in _toolManager.FunctionToolMonitors.Where(m => m.Token.Manifest.ToolGuid == toolGuid))
            {
                result.Add(toolMonitor.InstanceGuid);
            }

            foreach (var toolMonitor in _toolManager.DeviceToolMonitors.Where(m => m.Token.Manifest.ToolGuid == toolGuid))
            {
                result.Add(toolMonitor.InstanceGuid);
            }

            return result;
        }

        /// <summary>
        /// Registers a callback method that is called when <see cref="GetServiceTokensAsync&lt;TService&gt;(Guid)"/> was called.
        /// </summary>
        /// <param name="beforeGetServiceAsync">The callback method.</param>
        public void RegisterBeforeGetServiceCallback(Func<Type, Guid, Task> beforeGetServiceAsync)
        {
            // Null is ignored rather than stored, so the snapshot loop never has to check for
            // null. The same delegate may be added more than once.
            if (beforeGetServiceAsync == null)
                return;

            lock (_beforeGetSerivceCallbacks)
            {
                _beforeGetSerivceCallbacks.Add(beforeGetServiceAsync);
            }
        }

        /// <summary>
        /// Unregisters a previously registered callaback method from <see cref="RegisterBeforeGetServiceCallback"/>.
        /// </summary>
        /// <param name="beforeGetServiceAsync">The callback method to unregister.</param>
        public void UnregisterBeforeGetServiceCallback(Func<Type, Guid, Task> beforeGetServiceAsync)
        {
            if (beforeGetServiceAsync == null)
                return;

            lock (_beforeGetSerivceCallbacks)
            {
                // Every entry equal to the delegate is removed, including duplicates. The index
                // only moves forward when nothing was removed at that position.
                for (var i = 0; i < _beforeGetSerivceCallbacks.Count;)
                {
                    var callback = _beforeGetSerivceCallbacks[i];
                    if (beforeGetServiceAsync.Equals(callback))
                        _beforeGetSerivceCallbacks.RemoveAt(i);
                    else
                        i++;
                }
            }
        }
    }

    /// <summary>
    /// Exception event args.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class ToolServiceExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the manifest.
        /// </summary>
        public ToolManifest Manifest { get; }
        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message { get; }
        /// <summary>
        /// Gets the exception.
        /// </summary>
        public Exception Exception { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolServiceExceptionEventArgs"/> class.
        /// </summary>
        /// <param name="manifest">The manifest.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public ToolServiceExceptionEventArgs(ToolManifest manifest, string message, Exception exception)
        {
            Manifest = manifest;
            Message = message;
            Exception = exception;
        }
    }
}
