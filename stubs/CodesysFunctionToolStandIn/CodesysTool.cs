// Stand-in for the suite's CODESYS-based function tool: started by the tool management, it serves the CODESYS contract
// (ICoDeSys, IGenericCoDeSys) on a device repository folder. The folder is the environment variable
// CODESYS_STANDIN_REPOSITORY, else "CodesysDeviceRepository" beside this assembly.
using System;
using System.IO;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract;
using Zallevia.Tool.Contract;

namespace CodesysFunctionToolStandIn
{
    public class CodesysTool : ITool
    {
        public const string RepositoryVariable = "CODESYS_STANDIN_REPOSITORY";

        private CodesysStandIn _codesys;

        public event EventHandler<ToolStateEventArgs> StateChanged;

        public Task InitializeAsync(IHost host)
        {
            var folder = Environment.GetEnvironmentVariable(RepositoryVariable);
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetDirectoryName(typeof(CodesysTool).Assembly.Location), "CodesysDeviceRepository");
            }

            _codesys = new CodesysStandIn(new DeviceRepository(folder));
            OnStateChanged(ToolState.Initialized);
            return Task.CompletedTask;
        }

        /// <summary>CODESYS is ready once the tool is started.</summary>
        public Task StartAsync()
        {
            _codesys.State = CoDeSysState.Ready;
            OnStateChanged(ToolState.Started);
            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            _codesys.State = CoDeSysState.EngineShutdown;
            OnStateChanged(ToolState.Stopped);
            return Task.CompletedTask;
        }

        public Task<TService> GetServiceAsync<TService>()
        {
            object service = typeof(TService) == typeof(ICoDeSys) || typeof(TService) == typeof(IGenericCoDeSys) ? _codesys : null;
            return Task.FromResult((TService)service);
        }

        public void Dispose()
        {
        }

        private void OnStateChanged(ToolState state)
        {
            StateChanged?.Invoke(this, new ToolStateEventArgs { State = state });
        }
    }
}
