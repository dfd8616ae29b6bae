/*
 * Backs a device-scan list: it runs network scans through the device services manager, filters
 * each reported device, and keeps one list item per MAC address in IPScanDevices. Scan callbacks
 * arrive through the manager and are marshalled onto the dispatcher captured at construction
 * before they touch the list, so list and selection changes happen on that thread. Selecting an
 * item rebuilds the shared ContextMenuItems for that device only, offering identify, rename and
 * network-settings entries backed by lazily created sidebar view models. Those sidebars get
 * RescanScanDevice as a callback, which marks the item as rescanning, rescans until the device
 * reappears or a time limit passes, and then replaces the whole list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.CustomControls;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DeviceServiceBaseViewModels;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class DeviceConnectionScanViewModel : FunctionViewModelBase, IHaveContextMenu
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(DeviceConnectionScanViewModel));

        private readonly SystemInstancesBase _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly IDeviceServicesManager _deviceServicesManager;
        private readonly IConnectionDashboardFilterProvider _connectionDashboardFilterProvider;
        private SidebarDeviceNameSettingsViewModel _changeNameViewModel;
        private SidebarNetworkSettingsFunctionViewModel _networkPropertiesViewModel;
        private ListItemDeviceViewModel _selectedItem;
        private readonly ListItemDeviceViewModelFactory _deviceViewModelFactory;
        private bool _isIpScanning;
        private bool _staysOpen;
        /// <summary>
        /// Captured from the constructing thread, so the view model must be created on the UI
        /// thread for the dispatcher calls below to reach it.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private ChangeToolRouteContextBarViewModel _contextBarSelectedItem;

        private readonly IPeriodicItemDeviceViewModelUpdateService _periodicItemDeviceViewModelUpdateService;

        public DeviceConnectionScanViewModel(IFunctionHost functionHost,
            SystemInstancesBase systemInstances, IDialogService dialogService,
            IDeviceServicesManager deviceServicesManager,
            IConnectionDashboardFilterProvider connectionDashboardFilterProvider,
            IPeriodicItemDeviceViewModelUpdateService periodicItemDeviceViewModelUpdateService) : base(functionHost, null)
        {
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _deviceServicesManager = deviceServicesManager;
            _connectionDashboardFilterProvider = connectionDashboardFilterProvider;
            // The factory turns each scanned Device into a list item view model, and each scan
            // path uses it.
            _deviceViewModelFactory = new ListItemDeviceViewModelFactory(_systemInstances);
            Title = Resources.Suite_DeviceServicesView_TitleDefault;
            ContextMenuItems = new List<ContextMenuItemBaseViewModel>();
            IPScanDevices = new ObservableCollection<ListItemDeviceViewModel>();

            _periodicItemDeviceViewModelUpdateService = periodicItemDeviceViewModelUpdateService;
            // The live collection is handed to the periodic update service and updates start at
            // once, before any scan has filled the list; Dispose stops this service before
            // disposing the items.
            _periodicItemDeviceViewModelUpdateService.RegisterItemsToUpdate(IPScanDevices);
            _periodicItemDeviceViewModelUpdateService.StartUpdates();

            CommandButtonSettings.ActivateCommand = new Theme.Infrastructure.RelayCommand(Apply,
                CanExecuteApply);
            // CanApply is a constant true, so the Apply button is always enabled and the command
            // can always execute.
            CommandButtonSettings.IsEnabled = CanApply;
            CommandButtonSettings.IsVisible = true;
            CommandButtonSettings.Title = Resources.Suite_DeviceServicesView_Apply;
            CommandButtonSettings.AutomationId = "93A21C57-983F-47B8-8FE2-D88DCA739286";
            SettingsReady = false;
        }

        private bool CanExecuteApply(object obj)
        {
            return CanApply;
        }

        public bool CanApply => true;

        private void Apply(object obj)
        {
            // SettingsReady is an auto-property with a private setter that raises no notification
            // itself, hence the explicit OnPropertyChanged after setting it.
            SettingsReady = true;
            OnPropertyChanged(nameof(SettingsReady));
        }

        /// <summary>
        /// Starts false in the constructor and only Apply sets it; nothing shown resets it to
        /// false.
        /// </summary>
        public bool SettingsReady { get; private set; }

        public ChangeToolRouteContextBarViewModel Mode
        {
            get => _contextBarSelectedItem;
            set => SetProperty(ref _contextBarSelectedItem, value);
        }

        public IList<ContextMenuItemBaseViewModel> ContextMenuItems { get; }

        public SidebarDeviceNameSettingsViewModel ChangeNameViewModel
        {
            get => _changeNameViewModel;
            set => SetProperty(ref _changeNameViewModel, value);
        }

        public SidebarNetworkSettingsFunctionViewModel NetworkPropertiesViewModel
        {
            get => _networkPropertiesViewModel;
            set => SetProperty(ref _networkPropertiesViewModel, value);
        }

        public bool IsIpScanning
        {
            get => _isIpScanning;
            set => SetProperty(ref _isIpScanning, value);
        }

        public bool StaysOpen
        {
            get => _staysOpen;
            set => SetProperty(ref _staysOpen, value);
        }

        public ObservableCollection<ListItemDeviceViewModel> IPScanDevices { get; }

        private void CreateContextMenuInfo(ListItemDeviceViewModel itemVm)
        {
            // Only IP devices get menu entries; a null item, a null device or any other device
            // type leaves the menu untouched.
            if (!(itemVm?.Device is IPDevice device)) return;

            ToggleContextMenuItemViewModel toggleToolViewModel = null;
            ContextMenuItemBaseViewModel changeDeviceNameViewModel = null;
            ContextMenuItemBaseViewModel networkPropertiesViewModel = null;

            var deviceFunctions = itemVm.Device.GetAllDeviceFunctions();
            // Reset first so the flag ends true only if an "Identify Device" function is present
            // in this pass.
            itemVm.IsIdentifyPossible = false;
            // Menu entries are chosen by matching function names as exact strings; functions with
            // any other name add nothing.
            foreach (var function in deviceFunctions)
            {
                switch (function.Name)
                {
                    case "Identify Device":

                        // The locals start null on each call, so at most one identify entry is
                        // built per call and a repeated function name re-adds that same instance.
                        if (toggleToolViewModel == null)
                        {
                            toggleToolViewModel = new ToggleContextMenuItemViewModel(
                                Resources.Suite_DeviceServicesView_ChangeToolRoute_IdentifyContextMenu,
                                0,
                                new ToggleCommand(StartIdentify,
                                    StopIdentify),
                                itemVm,
                                ToolViewAutomationIds.ConnectionDashboardIdentifyId);
                        }

                        itemVm.IsIdentifyPossible = true;
                        ContextMenuItems.Add(toggleToolViewModel);
                        break;
                    case "Network Settings":

                        if (itemVm.Device.IsNameChangePossible)
                        {
                            if (changeDeviceNameViewModel == null)
                            {
                                // The sidebar view model is created once for the whole view model,
                                // bound to the item that first needed it; later selections
                                // retarget it through UpdateDeviceDescription in the SelectedItem
                                // setter rather than creating a new one.
                                if (ChangeNameViewModel == null)
                                {
                                    ChangeNameViewModel = new SidebarDeviceNameSettingsViewModel(_functionHost, this,
                                        _dialogService,
                                        itemVm, RescanScanDevice);
                                }

                                changeDeviceNameViewModel = new ContextMenuItemBaseViewModel(
                                    Resources.Suite_DeviceServicesView_ChangeToolRoute_ChangeNameContextMenu,
                                    1,
                                    new Theme.Infrastructure.RelayCommand(
                                        o =>
                                        {
                                            // Each menu command records a telemetry event naming
                                            // the command before opening its sidebar.
                                            _systemInstances.TelemetryManager.TrackEvent(
                                                TelemetryNames.ConnectionDashboardPopupContextMenu,
                                                new Dictionary<string, string>
                                                {
                                                    {"Command", "Change Device Name"}
                                                });
                                            // The sidebar switch is queued at Background priority,
                                            // so it runs after the dispatcher has handled
                                            // higher-priority work such as finishing the
                                            // context-menu click.
                                            _uiContext.Dispatcher.InvokeAsync(() =>
                                            {
                                                _functionHost.SetContent(ChangeNameViewModel, true);
                                            }, System.Windows.Threading.DispatcherPriority.Background);
                                        }),
                                    itemVm, ToolViewAutomationIds.ConnectionDashboardChangeDeviceNameId);
                            }

                            // Both rename and network entries hang off the "Network Settings"
                            // function; each is added only when the device reports that particular
                            // change as possible.
                            itemVm.NameChangePossible = true;
                            ContextMenuItems.Add(changeDeviceNameViewModel);
                        }

                        if (itemVm.Device.IsNetworkChangePossible)
                        {
                            if (networkPropertiesViewModel == null)
                            {
                                if (NetworkPropertiesViewModel == null && itemVm.Device is IPDevice)
                                {
                                    NetworkPropertiesViewModel = new SidebarNetworkSettingsFunctionViewModel(
                                        _functionHost,
                                        this, _dialogService, itemVm, RescanScanDevice);
                                }

                                networkPropertiesViewModel = new ContextMenuItemBaseViewModel(
                                    Resources.Suite_DeviceServicesView_ChangeToolRoute_NetworkSettingsContextMenu,
                                    2,
                                    new Theme.Infrastructure.RelayCommand(o =>
                                        {
                                            _systemInstances.TelemetryManager.TrackEvent(
                                                TelemetryNames.ConnectionDashboardPopupContextMenu,
                                                new Dictionary<string, string>
                                                {
                                                    {"Command", "Change Network Settings"}
                                                });
                                            _uiContext.Dispatcher.InvokeAsync(() =>
                                            {
                                                _functionHost.SetContent(NetworkPropertiesViewModel, true);
                                            }, System.Windows.Threading.DispatcherPriority.Background);
                                        }),
                                    itemVm, ToolViewAutomationIds.ConnectionDashboardNetworkSettingsId);
                            }

                            itemVm.IsIpSettingPossible = true;
                            ContextMenuItems.Add(networkPropertiesViewModel);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Empties the given collection and drops every context-menu entry tied to the removed
        /// items; the items themselves are not disposed here.
        /// </summary>
        private void RemoveContextMenu(ICollection<ListItemDeviceViewModel> foundDevices)
        {
            // Iterates over a snapshot because removing from the collection being enumerated would
            // throw.
            foreach (var item in foundDevices.ToList())
            {
                foundDevices.Remove(item);

                RemoveContextMenuInfo(item);
            }
        }

        public ListItemDeviceViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(value, _selectedItem))
                {
                    return;
                }

                // The previous item's entries go first, so ContextMenuItems only ever holds
                // entries for the current selection.
                RemoveContextMenuInfo(_selectedItem);

                _selectedItem = value;

                // No menu is built while any rescan flag is set, so an item that is being
                // rescanned offers no actions; a null selection also fails this pattern.
                if (_selectedItem is { ShowNameRescan: false, ShowSettingsRescan: false, ShowFirmwareRescan: false })
                {
                    CreateContextMenuInfo(_selectedItem);
                }

                if (_selectedItem?.Device is IPDevice desc)
                {
                    // Both sidebars exist only after a menu was built once; the null-conditional
                    // calls let selection work before that.
                    NetworkPropertiesViewModel?.UpdateDeviceDescription(desc, false);
                    ChangeNameViewModel?.UpdateDeviceDescription(_selectedItem, false);
                    _selectedItem.UpdateProperties();
                }

                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public void NewIpAddress(IPAddress ipAddress)
        {
            if (ipAddress == null)
            {
                return;
            }

            if (SelectedItem == null || SelectedItem.Address == null)
            {
                return;
            }

            if (!IPAddress.TryParse(SelectedItem.Address, out var currentAddress) ||
                !Equals(ipAddress, currentAddress))
            {
                SelectedItem = null;
            }
        }

        public async Task ScanDevicesAsync()
        {
            // IsIpScanning doubles as a re-entrancy guard, so a second call during a scan returns
            // immediately instead of starting a parallel scan.
            if (_deviceServicesManager == null || IsIpScanning)
            {
                return;
            }

            IsIpScanning = true;
            try
            {
                // The list and its menu entries are emptied before scanning; SelectedItem itself
                // is not reset here and can still refer to an item no longer in the list.
                RemoveContextMenu(IPScanDevices);

                // Each found device is queued onto the UI dispatcher, because ExtractScanResult
                // changes the observable collection bound to the view.
                await _deviceServicesManager.ScanListAsync(device => _uiContext.Dispatcher.InvokeAsync(() =>
                    {
                        ExtractScanResult(device);
                    }, System.Windows.Threading.DispatcherPriority.Background))
                    .ConfigureAwait(continueOnCapturedContext: true);

                // After the scan the sidebars are refreshed from whatever device the current
                // selection holds.
                var networkDevice = SelectedItem?.Device as IPDevice;

                if (networkDevice != null)
                {
                    NetworkPropertiesViewModel?.UpdateDeviceDescription(networkDevice, false);
                    ChangeNameViewModel?.UpdateDeviceDescription(SelectedItem, false);
                }
            }
            catch (TaskCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown to the user; the finally block still
                // clears IsIpScanning so a new scan can start.
                _logger.Error(ex);
                await _dialogService.ShowMessageDialogAsync(ex.Message,
                    Resources.Suite_DeviceServicesView_ErrorDuringScanning,
                    DialogService.DialogIcon.Error,
                    DialogService.DialogButtons.Ok);
            }
            finally
            {
                IsIpScanning = false;
            }
        }

        /// <summary>
        /// Filtering runs in a fixed order: if filtering is disabled every device is kept;
        /// otherwise a set CustomScanFilter alone decides, and only without it is the part-number
        /// filter used; with neither set every device is kept.
        /// </summary>
        private void ExtractScanResult(Device device)
        {
            _logger.Info($"Found device {device?.Name}");
            if (!_connectionDashboardFilterProvider.IsFilterDisabled)
            {
                if (_connectionDashboardFilterProvider.CustomScanFilter != null)
                {
                    if (!_connectionDashboardFilterProvider.CustomScanFilter(device))
                    {
                        _logger.Info($"Skip device with {device?.Name} due to CustomScanFilter!");
                        return;
                    }
                }
                else
                {
                    if (_connectionDashboardFilterProvider.ConnectionDeviceFilter != null)
                    {
                        // The part number comes from the AdditionalInformation entry keyed exactly
                        // "Partnumber"; a device whose part number is null or empty is skipped
                        // whenever the part-number filter is set.
                        var partnumber = device?.AdditionalInformation.FirstOrDefault(ai => ai.Key == "Partnumber")
                            .Value;

                        if (string.IsNullOrEmpty(partnumber) || !_connectionDashboardFilterProvider
                            .ConnectionDeviceFilter(_connectionDashboardFilterProvider.ToolToken, partnumber))
                        {
                            _logger.Info($"Skip device with partnumber {partnumber}!");
                            return;
                        }
                    }
                }
            }

            var ivm = _deviceViewModelFactory.Create(device);

            var model = ivm;

            // Items are matched by MAC address, so a device reported twice in one scan keeps a
            // single entry.
            var existingVm = IPScanDevices.FirstOrDefault(item => item.Mac == model.Mac);

            if (existingVm == null)
            {
                _logger.Info($"Add device with partnumber {device?.Name}!");
                IPScanDevices.Add(ivm);
            }
            else
            {
                // The existing item keeps its identity, so selection and bindings on it survive,
                // and only its Device is swapped; the newly created view model is discarded.
                existingVm.Device = ivm.Device;
                ivm = existingVm;
            }

            // Identify availability is recomputed from the current device functions for both new
            // and reused items.
            var functionSay = ivm.Device.GetAllDeviceFunctions()
                .FirstOrDefault(f => f.Name == "Identify Device");
            ivm.IsIdentifyPossible = functionSay != null;
        }

        /// <summary>
        /// Called by the sidebars after they change a device. It returns null if the device is no
        /// longer in the list, and otherwise returns the Device held by the list item found at the
        /// start.
        /// </summary>
        private async Task<Device> RescanScanDevice(Device desc, int preScanDelaySec, int scanLengthSec,
            RescanReason reason)
        {
            // The lookup uses == on the Device, so the caller must pass the same object the list
            // item holds.
            var device = IPScanDevices.FirstOrDefault(d => d.Device == desc);
            if (device == null)
            {
                return null;
            }

            switch (reason)
            {
                case RescanReason.NameChanged:
                    device.ShowNameRescan = true;
                    break;
                case RescanReason.SettingsChanged:
                    device.ShowSettingsRescan = true;
                    break;
                case RescanReason.FirmwareChanged:
                    device.ShowFirmwareRescan = true;
                    break;
                // Any reason without its own case falls through to Unknown and sets all three
                // rescan flags.
                default:
                case RescanReason.Unknown:
                    device.ShowNameRescan = device.ShowSettingsRescan = device.ShowFirmwareRescan = true;
                    break;
            }

            // The delay is given in seconds, e.g. preScanDelaySec 5 waits 5000 ms, letting the
            // device apply its change before scanning starts.
            await Task.Delay(preScanDelaySec * 1000);

            await _deviceServicesManager.WaitForSchedulerAsync();

            // Collects the results of one pass; it is cleared at the start of each pass, so after
            // the loop it holds only the last pass.
            var deviceList = new List<ListItemDeviceViewModel>();

            var stopWatch = System.Diagnostics.Stopwatch.StartNew();

            var elapsed = false;

            ListItemDeviceViewModel foundDevice = null;

            try
            {
                // Whole scans repeat until the target is found or time runs out; elapsed is only
                // checked after ScanListAsync returns, so a pass that finds the device still runs
                // to its end.
                while (!elapsed)
                {
                    deviceList.Clear();

                    await _deviceServicesManager
                        .ScanListAsync(scannedDevice => _uiContext.Dispatcher.InvokeAsync(() =>
                        {
                            _logger.Info($"Found device {scannedDevice?.Name}");
                            if (!_connectionDashboardFilterProvider.IsFilterDisabled)
                            {
                                if (_connectionDashboardFilterProvider.CustomScanFilter != null)
                                {
                                    if (!_connectionDashboardFilterProvider.CustomScanFilter(scannedDevice))
                                    {
                                        _logger.Info(
                                            $"Skip device with {scannedDevice?.Name} due to CustomScanFilter!");
                                        return;
                                    }
                                }
                                else
                                {
                                    if (_connectionDashboardFilterProvider.ConnectionDeviceFilter != null)
                                    {
                                        var partnumber = scannedDevice?.AdditionalInformation
                                            .FirstOrDefault(ai => ai.Key == "Partnumber").Value;

                                        if (string.IsNullOrEmpty(partnumber) || !_connectionDashboardFilterProvider
                                            .ConnectionDeviceFilter(_connectionDashboardFilterProvider.ToolToken,
                                                partnumber))
                                        {
                                            _logger.Info(
                                                $"Skip device with partnumber {partnumber}!");
                                            return;
                                        }
                                    }
                                }
                            }

                            var vm = _deviceViewModelFactory.Create(scannedDevice);

                            // A repeat MAC within the same pass only refreshes the Device of the
                            // entry already collected.
                            foreach (var item in deviceList.Where(item => item.Mac == vm.Mac))
                            {
                                item.Device = scannedDevice;
                            }

                            if (deviceList.All(item => item.Mac != vm.Mac))
                            {
                                deviceList.Add(vm);
                            }

                            // The checks below apply only to the device being rescanned; other
                            // devices stay in the pass result as found.
                            if (vm.Mac != device.Mac)
                            {
                                return;
                            }

                            // The target counts as found only once it reports the same protocols
                            // as the list item; until then this new view model is removed from the
                            // pass result, so an outdated state is not shown.
                            if (vm.Device.EqualProtocols(device.Device.Protocols))
                            {
                                elapsed = true;
                                foundDevice = vm;
                            }
                            else
                            {
                                deviceList.Remove(vm);
                            }
                        }, System.Windows.Threading.DispatcherPriority.Background));

                    // Integer division truncates, e.g. 2999 ms gives 2, so with scanLengthSec 2
                    // scanning only stops once a pass ends with at least 3000 ms elapsed.
                    var elapsedSec = stopWatch.ElapsedMilliseconds / 1000;

                    if (scanLengthSec < elapsedSec)
                    {
                        elapsed = true;
                    }
                }

                // The old list is fully replaced by the last pass; removed items lose their menu
                // entries but are not disposed.
                foreach (var item in IPScanDevices.ToList())
                {
                    IPScanDevices.Remove(item);
                    RemoveContextMenuInfo(item);
                }

                var selectedDeviceViewModel = SelectedItem;
                // Clearing the selection first drops its menu entries before the new items arrive.
                SelectedItem = null;
                foreach (var item in deviceList)
                {
                    IPScanDevices.Add(item);
                }

                if (selectedDeviceViewModel != null)
                {
                    // The previous selection is matched by MAC in the new list; if it is gone the
                    // selection stays null, while with no previous selection the first item is
                    // chosen.
                    SelectedItem =
                        IPScanDevices.FirstOrDefault(item => item.Mac == selectedDeviceViewModel.Mac);
                }
                else
                {
                    SelectedItem = IPScanDevices.FirstOrDefault();
                }

                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = true;

                    // The sidebars are retargeted to the new selection, this time with true as the
                    // second argument instead of the false used in the other paths.
                    NetworkPropertiesViewModel?.UpdateDeviceDescription(SelectedItem.Device as IPDevice, true);
                    ChangeNameViewModel?.UpdateDeviceDescription(SelectedItem, true);
                }
            }
            catch (TaskCanceledException)
            {
                _logger.Info("Scan was cancelled!");
            }
            catch (Exception ex)
            {
                // An AggregateException is flattened so the dialog shows the inner exception's
                // message rather than the wrapper's.
                var exc = ex is AggregateException ex2 ? ex2.Flatten().InnerException : ex;
                _logger.Error("Scan failed");
                _logger.Info(exc?.Message, exc);
                await _dialogService.ShowMessageDialogAsync(exc?.Message,
                    Resources.Suite_DeviceServicesView_ExceptionWhileScanning,
                    DialogService.DialogIcon.Error, DialogService.DialogButtons.Ok);
            }
            finally
            {
                stopWatch.Stop();

                // The flags are cleared on the original item, which is no longer in the list after
                // a successful pass.
                device.ShowNameRescan = device.ShowSettingsRescan = device.ShowFirmwareRescan = false;
            }

            return device.Device;
        }

        /// <summary>
        /// Only switching identify on is tracked in telemetry; StopIdentify calls the same method
        /// without an event.
        /// </summary>
        private void StartIdentify(object parameter)
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.ConnectionDashboardPopupContextMenu,
                new Dictionary<string, string> {{"Command", "Identify Device"}});

            IdentifyDevice(parameter as ToggleContextMenuItemViewModel);
        }

        private void StopIdentify(object parameter)
        {
            IdentifyDevice(parameter as ToggleContextMenuItemViewModel);
        }

        /// <summary>
        /// The toggle's checked state decides whether the device is told to start or stop
        /// identifying, so the toggle must already hold its new state when the command runs.
        /// </summary>
        private void IdentifyDevice(ToggleContextMenuItemViewModel vm)
        {
            if (!(vm?.Context is ListItemDeviceViewModel ivm))
            {
                return;
            }

            var say = ivm.Device.GetDeviceFunction<ISayHelloDevice>();
            // IdentifyEnabled mirrors the requested state before the device call, and the call
            // then waits for the device to finish before returning.
            ivm.IdentifyEnabled = vm.IsChecked;
            try
            {
                if (vm.IsChecked)
                {
                    say.SayHelloOnAsync().WaitEx();
                }
                else
                {
                    say.SayHelloOffAsync().WaitEx();
                }
            }
            catch (Exception)
            {
                // Any exception from the device call resets the toggle to unchecked;
                // IdentifyEnabled keeps the value set above.
                vm.IsChecked = false;
            }
        }

        private void RemoveContextMenuInfo(ListItemDeviceViewModel itemVm)
        {
            if (itemVm != null)
            {
                // The cast requires every context-menu entry's Context to be a
                // ListItemDeviceViewModel or null, which holds for all entries built in
                // CreateContextMenuInfo; a null argument removes nothing.
                foreach (var vm in ContextMenuItems.Where(item =>
                             (ListItemDeviceViewModel) item.Context == itemVm).ToList())
                {
                    ContextMenuItems.Remove(vm);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The update service is disposed first, so periodic updates stop before the items they
            // touch are disposed.
            _periodicItemDeviceViewModelUpdateService?.Dispose();
            
            if (IPScanDevices != null)
            {
                // Only items still in the list are disposed here; items dropped earlier by
                // RemoveContextMenu or a rescan were removed without disposal.
                foreach (var ipScanDevice in IPScanDevices)
                {
                    ipScanDevice.Dispose();
                }

                IPScanDevices.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
