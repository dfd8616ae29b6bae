namespace Zallevia.FunctionTool.IOLinkServices
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract.Log;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.Notifications.Contract;
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.SuiteUI.Contract.Navigation;
    using Zallevia.Tool.Contract;
    using Zallevia.ToolSuite.SDK.Threading;

    // The function tool's entry, which the plug-in hosting looks for in the assembly its manifest (IOLinkFunctionToolManifest)
    // names: HostServices is built from the host's services, DeviceRepositoryService from those, and the suite asks the tool
    // for its IDeviceRepositoryService.

    /// <summary>
    /// The IO-Link services function tool: serves the IO-Link device repository to the suite.
    /// </summary>
    public sealed class IOLinkServicesTool : ITool
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(IOLinkServicesTool));
        private HostServices _hostServices;
        private DeviceRepositoryService _repositoryService;

        public event EventHandler<ToolStateEventArgs> StateChanged;

        public async Task InitializeAsync(IHost host)
        {
            _hostServices = new HostServices(
                host,
                await GetHostServiceAsync<IHostDialogService>(host),
                await GetHostServiceAsync<IDeviceRepositoryRootService>(host),
                await GetHostServiceAsync<INotificationService>(host),
                await GetHostServiceAsync<INavigationService>(host),
                await GetHostServiceAsync<IIntelligentDeploymentOptionsService>(host));
            _repositoryService = new DeviceRepositoryService(_hostServices);
            OnStateChanged(ToolState.Initialized);
        }

        private static async Task<TService> GetHostServiceAsync<TService>(IHost host)
        {
            var tokens = await host.GetServicesAsync<TService>();
            return tokens == null ? default : tokens.Select(t => t.Service).FirstOrDefault();
        }

        /// <summary>
        /// Starts the synchronisation of the repositories with CODESYS, which goes on in the background (CODESYS may come
        /// up long after the tool).
        /// </summary>
        public Task StartAsync()
        {
            foreach (var repository in _repositoryService.DeviceRepositories.OfType<IOLinkDeviceRepository>())
            {
                repository.SynchronizeCodesysAsync().ApplyExceptionHandler(ex => Logger.Error("CODESYS synchronisation failed", ex));
            }

            OnStateChanged(ToolState.Started);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Saves what changed in the repositories before the tool stops.
        /// </summary>
        public async Task StopAsync()
        {
            if (_repositoryService != null)
            {
                await _repositoryService.SaveChangesAsync();
            }

            OnStateChanged(ToolState.Stopped);
        }

        public Task<TService> GetServiceAsync<TService>()
        {
            object service = typeof(TService) == typeof(IDeviceRepositoryService) ? _repositoryService : null;
            return Task.FromResult((TService)service);
        }

        private void OnStateChanged(ToolState state)
        {
            StateChanged?.Invoke(this, new ToolStateEventArgs { State = state });
        }

        public void Dispose()
        {
            _repositoryService?.Dispose();
            _hostServices?.Dispose();
        }
    }
}
