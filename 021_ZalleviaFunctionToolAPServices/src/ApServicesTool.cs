namespace Zallevia.FunctionTool.APServices
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.FunctionTool.APServices.Remoting;
    using Zallevia.FunctionTool.APServices.Repository;
    using Zallevia.Tool.Contract;

    /// <summary>
    /// The AP services function tool: serves the AP device repository, kept in the folder the suite gives it, to the
    /// suite and the CPX-AP plug-in; it logs to the host.
    /// </summary>
    public sealed class ApServicesTool : ITool
    {
        private ApDeviceRepositoryService _repositoryService;

        public event EventHandler<ToolStateEventArgs> StateChanged;

        public async Task InitializeAsync(IHost host)
        {
            var logger = new RemoteLoggerWrapper(await host.CreateLoggerAsync());
            var rootService = (await host.GetServicesAsync<IDeviceRepositoryRootService>()).Select(t => t.Service).First();
            var repository = new ApDeviceRepository(rootService.GetRootDirectory(ApDeviceRepository.RepositoryIdentifier), logger);
            await repository.RefreshAsync();
            _repositoryService = new ApDeviceRepositoryService(repository);
            OnStateChanged(ToolState.Initialized);
        }

        public Task StartAsync()
        {
            OnStateChanged(ToolState.Started);
            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            OnStateChanged(ToolState.Stopped);
            return Task.CompletedTask;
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
        }
    }
}
