using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Class that wraps tool operations while performing exception handling and trace logging.
    /// </summary>
    internal class ToolWrapper : RemotingWrapper<ITool>, ITool
    {
        private readonly Func<ITool, ToolManifest> _getManifestFunc;
        private static readonly ILog _logger = LogManager.GetLogger("ToolWrapper");

        public ToolWrapper(ITool tool, ToolWrapperContext context, Func<ITool, ToolManifest> getManifestFunc) : base(tool, context)
        {
            _getManifestFunc = getManifestFunc;
        }

        #region Properties

        // Manifest has to be determined lazily, because the tool might not have been initialized, yet.
        private ToolManifest Manifest => _manifest ?? (_manifest = _getManifestFunc(this));
        private ToolManifest _manifest;

        /// <summary>
        /// Returns the ToolWrapper context.
        /// </summary>
        public new ToolWrapperContext Context => (ToolWrapperContext)base.Context;

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Releases the tool and its wrapper instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposal goes through SafeInvoke, so a failure in the tool's Dispose is handled by
            // HandleExceptionImpl.
            SafeInvoke(tool =>
            {
                _logger.Info($"[{Manifest?.Id ?? "??"}].Dispose()");
                tool.Dispose();
            });
        }
        #endregion

        #region ITool implementation

        /// <summary>
        /// Initializes the tool
        /// </summary>
        /// <param name="host">Host interface.</param>
        public Task InitializeAsync(IHost host)
        {
            return SafeInvokeAsync(tool =>
            {
                _logger.Info($"[{Manifest?.Id ?? "??"}].InitializeAsync()");
                return tool.InitializeAsync(host);
            });
        }

        /// <summary>
        /// Start the tool.
        /// </summary>
        public Task StartAsync()
        {
            return SafeInvokeAsync(tool =>
            {
                _logger.Info($"[{Manifest?.Id ?? "??"}].StartAsync()");
                return tool.StartAsync();
            });
        }

        /// <summary>
        /// Stops the tool.
        /// </summary>
        public Task StopAsync()
        {
            return SafeInvokeAsync(tool =>
            {
                _logger.Info($"[{Manifest?.Id ?? "??"}].StopAsync()");
                return tool.StopAsync();
            });
        }

        /// <summary>
        /// Returns the requested service.
        /// Returns null of the service is not supported.
        /// </summary>
        /// <typeparam name="TService">The type of service.</typeparam>
        /// <returns>An instance of <typeparamref name="TService"/> or <c>null</c> if the requested service type is not supported.</returns>
        public Task<TService> GetServiceAsync<TService>()
        {
            return SafeInvokeAsync(async tool =>
            {
                // The IsDebugEnabled check avoids building the interpolated strings, and resolving
                // the manifest, when debug logging is off.
                if (_logger.IsDebugEnabled)
                    _logger.Debug($"[{Manifest?.Id ?? "??"}].GetServiceAsync<{typeof(TService).Name}>()");

                // A null wrapped tool is treated as not supporting the service and returns default
                // instead of throwing.
                if (tool == null)
                {
                    _logger.Debug($"tool is null in GetServiceAsync");
                    return default(TService);
                }

                // ConfigureAwait(false) lets the rest of this method run without going back to the
                // caller's synchronization context.
                var serivce = await tool.GetServiceAsync<TService>().ConfigureAwait(false);

                if (_logger.IsDebugEnabled)
                    _logger.Debug(serivce == null ? $"[{Manifest?.Id ?? "??"}].GetServiceAsync<{typeof(TService).Name}>() returned null (= not supported)" : $"[{Manifest?.Id ?? "??"}].GetServiceAsync<{typeof(TService).Name}>() finished");

                return serivce;
            });
        }

        /// <summary>
        /// Returns the <see cref="ITool.StateChanged"/> observable.
        /// </summary>
        /// <value>The <see cref="ITool.StateChanged"/> observable.</value>
        public event EventHandler<ToolStateEventArgs> StateChanged
        {
            // Handlers are attached to the wrapped tool itself, not to this wrapper, so removing
            // one has to go through this wrapper as well.
            add => SafeInvoke(tool => tool.StateChanged += value);
            remove => SafeInvoke(tool => tool.StateChanged -= value);
        }
        #endregion

        protected override bool HandleExceptionImpl(Exception ex, ITool wrappedTool)
        {
            var result = base.HandleExceptionImpl(ex, wrappedTool);
            // Details are logged only when the base class reports the exception as handled and
            // error logging is enabled.
            if (result && _logger.IsErrorEnabled)
            {
                _logger.Error($"'{ex.Message}', Source = '{ex.Source}'");
                _logger.Error($"\n\n{ex.StackTrace}");

                // Log stacktrace of the caller, too to get a hint if the exception was thrown inside the wrapper or by the caller
                _logger.Error($"\n\nCaller stacktrace\n{Environment.StackTrace}");

                // Check and log running PluginProcesses (might be useful if system is almost out of memory or if there are not enough Windows process handles
                var allProcesses = Process.GetProcesses();
                try
                {
                    var pluginProcesses = allProcesses.Where(p => p.ProcessName.Contains("PluginProcess")).ToArray();
                    foreach (var proc in pluginProcesses)
                    {
                        _logger.Info($"Running Plugin '{proc.ProcessName}': Args = '{proc.GetCommandLine()}'");
                    }
                }
                finally
                {
                    foreach (var proc in allProcesses)
                        proc.Dispose();
                }
            }

            return result;
        }
    }
}
