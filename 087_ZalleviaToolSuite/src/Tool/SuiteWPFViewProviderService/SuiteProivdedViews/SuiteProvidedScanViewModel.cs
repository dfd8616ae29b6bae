/*
 * Connects a tool's scan control service to a route view model that lists and scans devices.
 * InitializeAsync resolves the tool, its IScanControlService, a ChangeToolRouteViewModel built on
 * the UI thread and the device scan service, returning with IsInititalized false at the first step
 * that is missing. It then applies the tool's filter choice, forwards each device the user selects
 * to the tool, and starts a scan at once when the tool sets AutoScan or whenever it raises
 * StartScan. DisposeAsync detaches these handlers and releases the services.
 */
namespace Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService.SuiteProivdedViews
{
    using System.Linq;
    using System.Threading.Tasks;

    using Zallevia.Connection.Contract.Scan;
    using Zallevia.Connection.Contract.ScanControl;
    using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
    using Zallevia.ToolManagement;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Threading;

    public class SuiteProvidedScanViewModel : IAsyncSuiteProvidedViewModel
    {
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// Captured on the constructing thread; the route view model is created and scans are
        /// started on its dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// While null, OrigConnectionDeviceFilter returns false for every device.
        /// </summary>
        private SuiteComponent _component;

        #region Constructor

        public SuiteProvidedScanViewModel(SystemInstances systemInstances)
        {
            this._systemInstances = systemInstances;
        }
        #endregion

        public bool IsInititalized { get; private set; }

        public async Task InitializeAsync(SuiteComponent component)
        {
            if (component == null)
            {
                IsInititalized = false;
                return;
            }

            _component = component;

            var tool = _systemInstances.ComponentManager.GetComponentTool(component);
            if (tool == null)
            {
                IsInititalized = false;
                return;
            }

            var scanControlService = await tool.GetServiceAsync<IScanControlService>();
            if (scanControlService == null)
            {
                IsInititalized = false;
                return;
            }

            ToolScanControlService = scanControlService;
            ToolScanControlService.StartScan += ToolScanControlServiceOnStartScan;
            ToolScanControlService.PropertyChanged += ToolScanControlServiceOnPropertyChanged;

            // Deviceservices has not such method, so provide his own info about the selected device of the tool
            ChangeComponentRouteViewModel = await _uiContext.Dispatcher.InvokeAsync(() => new ChangeToolRouteViewModel(_systemInstances));

            // Returning here leaves the tool's handlers attached above; DisposeAsync still
            // detaches them because ToolScanControlService is set.
            ScanService = _systemInstances.DeviceServicesManager.DeviceScanService;
            if (ScanService == null)
            {
                IsInititalized = false;
                return;
            }

            // First throws if no device tool monitor holds this tool instance.
            var currentToken = _systemInstances.ToolManager.DeviceToolMonitors.First(t => t.Instance == tool).Token;
            await ChangeComponentRouteViewModel.InitializeAsync(tool, _systemInstances.DeviceServicesManager, _systemInstances.DialogService,currentToken);

            // The filter is set before AutoScan so the first scan already uses it.
            SetFilter();
            ChangeComponentRouteViewModel.PropertyChanged += ChangeComponentRouteViewModelOnPropertyChanged;

            if (ToolScanControlService.AutoScan)
            {
                StartScan();
            }

            IsInititalized = true;
        }

        /// <summary>
        /// Standard mode clears the custom filter and installs OrigConnectionDeviceFilter;
        /// otherwise only CustomScanFilter changes and ConnectionDeviceFilter keeps its current
        /// value.
        /// </summary>
        private void SetFilter()
        {
            if (ToolScanControlService.UseStandardFilter)
            {
                // Standard filter
                ChangeComponentRouteViewModel.CustomScanFilter = null;
                ChangeComponentRouteViewModel.ConnectionDeviceFilter = OrigConnectionDeviceFilter;
            }
            else
            {
                // Use filter informed by tool
                ChangeComponentRouteViewModel.CustomScanFilter = CustomConnectionDeviceFilter;
            }
        }

        private void ToolScanControlServiceOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IScanControlService.UseStandardFilter))
            {
                SetFilter();
            }
        }

        private void ChangeComponentRouteViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ChangeToolRouteViewModel.SelectedDevice))
            {
                // Only non-null selections reach the tool; clearing the selection is not reported.
                if (ChangeComponentRouteViewModel.SelectedDevice != null)
                {
                    var simpleScanDevice = new SimpleScanDevice(ChangeComponentRouteViewModel.SelectedDevice, _systemInstances);
                    ToolScanControlService.ScanDeviceSelected(simpleScanDevice);
                }
            }
        }

        /// <summary>
        /// Inverts the tool's answer: a device for which CustomFilter returns true yields false
        /// here.
        /// </summary>
        private bool CustomConnectionDeviceFilter(Zallevia.DeviceServices.Model.Device device)
        {
            var simpleScanDevice = new SimpleScanDevice(device, _systemInstances);
            return !ToolScanControlService.CustomFilter(simpleScanDevice);
        }

        private void ToolScanControlServiceOnStartScan(object sender, StartScanEventArgs e)
        {
            // Task.Run lets the tool's event call return at once; StartScan then blocks that pool
            // thread until the dispatcher has run the scan command.
            Task.Run(() => StartScan());
        }

        /// <summary>
        /// Off the UI thread it re-invokes itself synchronously on the dispatcher, where the second
        /// pass passes CheckAccess and executes the command.
        /// </summary>
        private void StartScan()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(StartScan);
                return;
            }

            ChangeComponentRouteViewModel.ScanCommand.Execute(null);
        }

        /// <summary>
        /// Reads the component's ToolObjects metadata, null when absent, and leaves the decision to
        /// the view model initializer.
        /// </summary>
        private bool OrigConnectionDeviceFilter(IToolToken token, string partnumber)
        {
            if (_component != null)
            {
                var toolObjects = _component.MetaData.GetValue<SuiteFundamentals.Presentation.ToolObjects>(null);
                return _systemInstances.ViewModelInitializer.ConnectionDeviceFilter(token, toolObjects, partnumber);
            }
            return false;
        }

        public IDeviceScanService ScanService { get; private set; }
        public IScanControlService ToolScanControlService { get; private set; }
        public ChangeToolRouteViewModel ChangeComponentRouteViewModel { get; private set; }

        public Task SuspendAsync()
        {
            return Task.CompletedTask;
        }

        public Task ResumeAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The scan service and route view model are released and the tool event handlers are
        /// detached.
        /// </summary>
        public Task DisposeAsync()
        {
            // Each null check lets disposal run after an initialization that stopped early.
            if (ToolScanControlService != null)
            {
                ToolScanControlService.StartScan -= ToolScanControlServiceOnStartScan;
                ToolScanControlService.PropertyChanged -= ToolScanControlServiceOnPropertyChanged;
            }
            if (ChangeComponentRouteViewModel != null)
            {
                ChangeComponentRouteViewModel.PropertyChanged -= ChangeComponentRouteViewModelOnPropertyChanged;
            }
            if (ScanService != null)
            {
                ScanService.Dispose();
                ScanService = null;
            }
            ChangeComponentRouteViewModel?.Dispose();
            return Task.CompletedTask;
        }

    }
}
