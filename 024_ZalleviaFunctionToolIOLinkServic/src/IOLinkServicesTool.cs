namespace Zallevia.FunctionTool.IOLinkServices
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.Notifications.Contract;
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.SuiteUI.Contract.Navigation;
    using Zallevia.Tool.Contract;

    // Declared nowhere in the checkout: the function tool's entry, which the plug-in hosting looks for in the assembly its
    // manifest (IOLinkFunctionToolManifest) names. Written from what the assembly offers: HostServices is built from the
    // host's services, DeviceRepositoryService from those, and the suite asks the tool for its IDeviceRepositoryService.

    /// <summary>
    /// The IO-Link services function tool: serves the IO-Link device repository to the suite.
    /// </summary>
    public sealed class IOLinkServicesTool : ITool
    {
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

        public Task StartAsync()
        {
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
