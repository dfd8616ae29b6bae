using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.DeviceServices;
using Zallevia.Ethercat.DotNet;
using Zallevia.EthernetIp;
using Zallevia.FunctionTool.DeviceServices.DeviceJob;
using Zallevia.FunctionTool.DeviceServices.Dhcp;
using Zallevia.FunctionTool.DeviceServices.Eng;
using Zallevia.FunctionTool.DeviceServices.Ethercat;
using Zallevia.FunctionTool.DeviceServices.EthernetIp;
using Zallevia.FunctionTool.DeviceServices.NetworkInterfaces;
using Zallevia.FunctionTool.DeviceServices.Profinet;
using Zallevia.FunctionTool.DeviceServices.Rsc;
using Zallevia.FunctionTool.DeviceServices.Smi;
using Zallevia.FunctionTool.DeviceServices.Views;
using Zallevia.Network.Utils;
using Zallevia.Profinet.DotNet;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Contract;

namespace Zallevia.FunctionTool.DeviceServices
{
    // The manifest (226) names this assembly as the tool's business logic, the plug-in hosting creates the exported ITool of it, the suite asks it for its services
    // (IDeviceScanService, IDeviceFactoryService, IDeviceJobSchedulerService, INetworkInterfaceService, IDhcpService,
    // the ENGT address resolver, the SMI TCP service, the view provider), and RepositoryHelper and the SMI sub-scan
    // reach the host through DeviceServicesFunctionTool.Host. The services and service hosts are created as their
    // constructors ask.

    /// <summary>
    /// The device services function tool: creates the scan service and the service hosts that add ENGT, RSC and
    /// filter functions to the devices found, and hands its services to the suite.
    /// </summary>
    public class DeviceServicesFunctionTool : ITool
    {
        private const int ScanServiceLogId = 251;

        private readonly List<object> _services = new List<object>();
        private readonly List<IDisposable> _disposables = new List<IDisposable>();
        private EngpEngtServiceHost _engpEngtServiceHost;
        private ToolState _state = ToolState.Undefined;

        /// <summary>
        /// The host the tool was initialized with; the functions look up the suite's services (device repositories)
        /// through it.
        /// </summary>
        public static IHost Host { get; private set; }

        public event EventHandler<ToolStateEventArgs> StateChanged;

        public async Task InitializeAsync(IHost host)
        {
            if (_state != ToolState.Undefined)
                throw new InvalidOperationException($"The tool is {_state}, not {ToolState.Undefined}.");

            Host = host ?? throw new ArgumentNullException(nameof(host));
            var dialogService = (await host.GetServicesAsync<IHostDialogService5>().ConfigureAwait(false))?.FirstOrDefault()?.Service;
            var componentDataService = (await host.GetServicesAsync<IComponentDataService>().ConfigureAwait(false))?.FirstOrDefault()?.Service;

            var scanDeviceService = new ScanDeviceService(ScanServiceLogId, new MessageHandler(dialogService));
            var networkDeviceScout = new NetworkDeviceScout();
            _engpEngtServiceHost = new EngpEngtServiceHost(dialogService);
            _disposables.Add(_engpEngtServiceHost);
            _disposables.Add(new RscServiceHost(dialogService));
            _disposables.Add(new MiscellaneousServiceHost(dialogService));

            var deviceScanService = new DeviceScanService(scanDeviceService,
                new EthercatScanService(new EthercatServiceWrapper(new EcatApi())),
                new EthernetIpScanService(new EthernetIpServiceWrapper(new EthernetIpApi(), networkDeviceScout)),
                new ProfinetScanService(new ProfinetServiceWrapper(new DCPApi())));
            _disposables.Add(deviceScanService);
            _services.Add(deviceScanService);
            // The device factory builds devices for the components of the suite's component graph.
            if (componentDataService != null)
                _services.Add(new DeviceFactoryService(_engpEngtServiceHost.LibEngpEngt, componentDataService));
            _services.Add(new DeviceJobSchedulerService());
            _services.Add(new NetworkInterfaceService(networkDeviceScout));
            _services.Add(new DhcpService(scanDeviceService.Container.ServiceProvider));
            _services.Add(SmiTcpService.Instance);

            SetState(ToolState.Initialized);
        }

        public Task StartAsync()
        {
            if (_state != ToolState.Initialized)
                throw new InvalidOperationException($"The tool is {_state}, not {ToolState.Initialized}.");
            SetState(ToolState.Started);
            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            if (_state != ToolState.Started)
                throw new InvalidOperationException($"The tool is {_state}, not {ToolState.Started}.");
            SetState(ToolState.Stopped);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The first of the tool's services that is a <typeparamref name="TService"/>, then the ENGT host's services;
        /// the WPF view provider is created only when it is asked for. Default when the tool offers no such service.
        /// </summary>
        public Task<TService> GetServiceAsync<TService>()
        {
            var service = _services.OfType<TService>().FirstOrDefault();
            if (service == null && _engpEngtServiceHost != null)
                service = _engpEngtServiceHost.GetService<TService>();
            if (service == null && typeof(TService).IsAssignableFrom(typeof(ViewProvider)))
                service = (TService)(object)ViewProvider.Instance;
            return Task.FromResult(service);
        }

        public void Dispose()
        {
            foreach (var disposable in _disposables)
                disposable.Dispose();
            _disposables.Clear();
            _services.Clear();
        }

        private void SetState(ToolState state)
        {
            _state = state;
            StateChanged?.Invoke(this, new ToolStateEventArgs { State = state });
        }
    }
}
