/*
 * Runs the popup that lets the user change the network address a tool connects to, by typing an IP
 * or picking a device from a scan. InitializeAsync must run first: it gets the tool's
 * IDeviceConnectionService, fills the context bar list, reads the current address into
 * NewIpAddress and creates the DeviceConnectionScanViewModel shown as content. After that, the
 * scan view model's property changes drive this class. Picking a device copies its first address
 * into NewIpAddress, and SettingsReady turning true writes that address back into the connection
 * string and closes the popup. Closing the popup reloads NewIpAddress from the connection string,
 * so an edit that was never applied is dropped.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost
{
    /// <summary>
    /// Acts as its own dashboard filter provider. ToolToken, ConnectionDeviceFilter and
    /// CustomScanFilter are the members that the scan view model can read.
    /// </summary>
    public class ChangeToolRouteViewModel : FunctionHostBase, IConnectionDashboardFilterProvider, IDisposable
    {
        private readonly IFunctionViewModel _initialFunctionViewModel;
        private bool _isPopupOpen;
        private readonly SystemInstancesBase _systemInstances;
        private IDeviceConnectionService? _deviceConnection;
        private IPAddress? _newIpAddress;
        private IDeviceServicesManager? _deviceServicesManager;
        private bool _isFilterDisabled;
        private IToolToken? _token;
        private bool _disposed;
        private IDialogService? _dialogService;
        private readonly ChangeToolRouteContextBarViewModel _networkViewModel;
        /// <summary>
        /// Backing field for ContextBarSelectedItem. Before InitializeAsync it is null, and members
        /// that use it with a null-forgiving operator would then throw.
        /// </summary>
        private ChangeToolRouteContextBarViewModel? _contextBarSelectedItem;
        
        public ChangeToolRouteViewModel(SystemInstancesBase systemInstances)
        {
            _networkViewModel = new ChangeToolRouteContextBarViewModel(
                ChangeToolRouteContextBarViewModel.BarType.Network, DeviceServices.View.Properties
                    .Resources.Suite_DeviceServicesView_Network_Title);

            ContextBarElements = new ObservableCollection<ChangeToolRouteContextBarViewModel>();
            
            _systemInstances = systemInstances;

            // The scan can run only while the device services manager has no active job scheduler
            // and no scan lock. If no scan view model exists yet, running it does nothing.
            ScanCommand = new RelayCommand(o => ScanDevicesAsync().ApplyExceptionHandler(),
                o => !_systemInstances.DeviceServicesManager.IsDeviceJobSchedulerActive
                     && !systemInstances.DeviceServicesManager.IsScanLocked);
            CancelCommand = new RelayCommand(Cancel);
            // StaysOpen is cleared before the popup closes, so the scan view model stops holding
            // the popup open.
            CloseCommand = new RelayCommand(o =>
            {
                if (DeviceConnectionScanViewModel != null)
                {
                    DeviceConnectionScanViewModel.StaysOpen = false;
                }

                IsPopupOpen = false;
            });
            BackCommand = new RelayCommand(NavigateToPreviousFunctionAction);
            // GoForward starts as true and is false only while the back navigation is running.
            GoForward = true;
        }

        #region ICommands

        public ICommand ScanCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand ApplyCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand CloseCommand { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Provides bar elements for the change tool route view.
        /// Use the IList contract to ensure that the type is bindable
        /// </summary>
        public IList<ChangeToolRouteContextBarViewModel> ContextBarElements { get; }

        /// <summary>
        /// Null when there is no scan view model or no item is selected yet.
        /// </summary>
        public Device? SelectedDevice => DeviceConnectionScanViewModel?.SelectedItem?.Device;

        /// <summary>
        /// All Devices need to pass this filter.
        /// </summary>
        public Func<IToolToken, string, bool>? ConnectionDeviceFilter { get; set; }

        public bool GoForward { get; set; }

        /// <summary>
        /// Mirrors the scan view model's IsIpScanning. The change notification is raised again from
        /// DeviceConnectionScanViewModelOnPropertyChanged.
        /// </summary>
        public bool Scanning => DeviceConnectionScanViewModel != null && DeviceConnectionScanViewModel.IsIpScanning;

        /// <summary>
        /// Gets or sets a value that indicates whether filtering of the list is disabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if a filtering of the list is disabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsFilterDisabled
        {
            get { return _isFilterDisabled; }

            set
            {
                // The telemetry event below is sent on every assignment, even when the value has
                // not changed, because the result of SetProperty is not checked.
                SetProperty(ref _isFilterDisabled, value);

                var propertiesToSend = new Dictionary<string, string>() { { nameof(IsFilterDisabled), value.ToString() } };
                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.ConnectionDashboardPopupFilterStatus, propertiesToSend);
            }
        }

        /// <summary>
        /// Filter for all scanned devices.
        /// </summary>
        public Func<Device, bool>? CustomScanFilter { get; set; }

        /// <summary>
        /// Defaults to false until a scan view model exists. The change notification is raised
        /// again when the scan view model reports a change to StaysOpen.
        /// </summary>
        public bool StaysOpen => DeviceConnectionScanViewModel?.StaysOpen ?? false;
        
        public bool IsPopupOpen
        {
            get { return _isPopupOpen; }

            set
            {
                SetProperty(ref _isPopupOpen, value, (oldValue, newValue) =>
                {
                    // On close, NewIpAddress is reset to the address now stored in the connection
                    // string. If that string does not parse as an IP, the current value stays as
                    // it is.
                    if (!newValue)
                    {
                        if (IPAddress.TryParse(_deviceConnection?.ConnectionString.Value, out var ip))
                            NewIpAddress = ip;
                    }
                });
            }
        }

        /// <summary>
        /// The address counts as valid only once NewIpAddress has been parsed or picked. IsValid
        /// and IpAddressToolTip are both re-announced from the NewIpAddress setter.
        /// </summary>
        public bool IsValid => NewIpAddress != null;

        public string IpAddressToolTip =>
            IsValid
                ? DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_TooltipIpAddress
                : DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_AddressInvalid;

        public IPAddress? NewIpAddress
        {
            get => _newIpAddress;

            set
            {
                SetProperty(ref _newIpAddress, value, (oldValue, newValue) =>
                {
                    // Forwards the new address to the scan view model. During InitializeAsync this
                    // is still null, which is why InitializeAsync pushes the address again after
                    // it creates the scan view model.
                    DeviceConnectionScanViewModel?.NewIpAddress(newValue);
                    OnPropertyChanged(nameof(IsValid));
                    OnPropertyChanged(nameof(IpAddressToolTip));
                });
            }
        }
        
        public ChangeToolRouteContextBarViewModel? ContextBarSelectedItem
        {
            get => _contextBarSelectedItem;
            set
            {
                SetProperty(ref _contextBarSelectedItem, value, (oldValue, newValue) =>
                {
                    // The event name is the popup-view constant plus the bar's ToString, e.g. the
                    // constant followed by "Network". A null value adds nothing.
                    _systemInstances.TelemetryManager.TrackEvent(
                        $"{TelemetryNames.ConnectionDashboardPopupView}{newValue}");
                    if (DeviceConnectionScanViewModel != null)
                    {
                        // Passes the bar on to the scan view model as its mode. When the scan view
                        // model does not exist yet, InitializeAsync sets Mode itself.
                        DeviceConnectionScanViewModel.Mode = newValue;
                    }
                });
            }
        }

        #endregion

        #region OverideMethods

        protected override void OnCurrentFunctionViewModelChanged(IFunctionViewModel oldVm, IFunctionViewModel newVm)
        {
            OnPropertyChanged(nameof(PreviousFunctionTitle));
            OnPropertyChanged(nameof(CurrentFunctionViewModelTitle));
        }

        public string PreviousFunctionTitle
        {
            get
            {
                // Shows the previous function's title with a "< " prefix, e.g. "< Installed apps".
                // Returns an empty string when there is nothing to go back to.
                return CurrentFunctionViewModel?.PreviousFunctionViewModel != null ? "< " + CurrentFunctionViewModel.PreviousFunctionViewModel.Title : string.Empty;
            }
        }

        public string CurrentFunctionViewModelTitle
        {
            get
            {
                // Requires ContextBarSelectedItem to be set, which InitializeAsync does before any
                // content is shown.
                return ContextBarSelectedItem!.Title;
            }
        }

        #endregion

        public override void SetFocus()
        {
            // A list function takes the focus itself; any other content sends the focus to the
            // back button.
            if (CurrentFunctionViewModel is ListFunctionViewModel listFunctionViewModel)
            {
                listFunctionViewModel.SetFocus();
            }
            else
            {
                FocusToBackButton();
            }
        }

        public async Task InitializeAsync(ITool tool, IDeviceServicesManager deviceServicesManager, IDialogService dialogService, IToolToken token)
        {
            if (dialogService == null)
                throw new ArgumentException(nameof(dialogService));

            if (tool == null)
                throw new ArgumentException(nameof(tool));

            if (token == null)
                throw new ArgumentException(nameof(token));

            // If the tool offers no device connection service, the method returns before it stores
            // the token, dialog service or manager and before it creates any content.
            _deviceConnection = await tool.GetServiceAsync<IDeviceConnectionService>();

            if (_deviceConnection is null)
                return;
            
            _token = token;
            _dialogService = dialogService;
            _deviceServicesManager = deviceServicesManager;

            // The network bar is inserted when the tool states no connection types, when the list
            // is still empty, or when "IPv4" is among the types (case ignored). The empty-list
            // clause means the first call always inserts it, so ContextBarElements[0] below has an
            // element.
            if (_deviceConnection.ConnectionTypes == null || _deviceConnection.ConnectionTypes.Length == 0
                || ContextBarElements.Count == 0
                || _deviceConnection.ConnectionTypes.Contains("IPv4", StringComparer.OrdinalIgnoreCase))
            {
                ContextBarElements.Insert(0, _networkViewModel);
            }

            if (IPAddress.TryParse(_deviceConnection.ConnectionString.Value, out var ip))
                NewIpAddress = ip;

            // Selecting the first bar sends telemetry, but the scan view model's Mode is not set
            // yet because that view model does not exist until the next step.
            ContextBarSelectedItem = ContextBarElements[0];

            DeviceConnectionScanViewModel = new DeviceConnectionScanViewModel(
                this, _systemInstances,
                _dialogService,
                _deviceServicesManager,
                this,
                new PeriodicItemDeviceViewModelUpdateService());

            // The address and mode are pushed by hand here because the property callbacks above
            // ran while DeviceConnectionScanViewModel was still null.
            DeviceConnectionScanViewModel.NewIpAddress(NewIpAddress);
            DeviceConnectionScanViewModel.Mode = ContextBarSelectedItem;
            
            // Subscribes before the content is set, so changes raised while the content is being
            // shown are already handled. Dispose removes this handler.
            DeviceConnectionScanViewModel.PropertyChanged += DeviceConnectionScanViewModelOnPropertyChanged;
            await SetContentAsync(DeviceConnectionScanViewModel);
        }

        private void DeviceConnectionScanViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DeviceConnectionScanViewModel.SelectedItem)
                && DeviceConnectionScanViewModel?.SelectedItem != null)
            {
                var address = DeviceConnectionScanViewModel.SelectedItem.Address?.RemoveWhitespace().Split(',')[0];
                if (address != null && IPAddress.TryParse(address, out var ip))
                    NewIpAddress = ip;

                OnPropertyChanged(nameof(SelectedDevice));
            }
            else if (e.PropertyName == nameof(DeviceConnectionScanViewModel.IsIpScanning))
            {
                OnPropertyChanged(nameof(Scanning));
            }
            else if (e.PropertyName == nameof(DeviceConnectionScanViewModel.StaysOpen))
            {
                OnPropertyChanged(nameof(StaysOpen));
            }
            else if (e.PropertyName == nameof(DeviceConnectionScanViewModel.SettingsReady))
            {
                // Only the change to true starts the apply step. It is fire-and-forget, so
                // exceptions go to ApplyExceptionHandler.
                if (DeviceConnectionScanViewModel?.SettingsReady == true)
                {
                    ApplyIpDataAsync().ApplyExceptionHandler();
                }
            }
        }

        public DeviceConnectionScanViewModel? DeviceConnectionScanViewModel { get; private set; }

        private async Task ApplyIpDataAsync()
        {
            await TaskContext.ToThreadPool();

            // Writes nothing unless the selected bar is the network bar and an address exists. The
            // popup then also stays open.
            if (ContextBarSelectedItem!.IsNetworkElementEnabled && NewIpAddress != null)
            {
                var oldConnectionString = _deviceConnection!.ConnectionString;
                // Builds a new ConnectionString that keeps the old name, type and parameters and
                // replaces only the value with the address text. Closing the popup afterwards then
                // reads this same address back into NewIpAddress.
                _deviceConnection.ConnectionString =
                    new ConnectionString(oldConnectionString.Name, oldConnectionString.Type, NewIpAddress.ToString(),
                        oldConnectionString.Parameters);

                IsPopupOpen = false;
            }
        }

        /// <summary>
        /// Uses the null-forgiving operator, so it holds a token only after InitializeAsync has
        /// passed the service check.
        /// </summary>
        public IToolToken ToolToken => _token!;

        private async Task ScanDevicesAsync()
        {
            if (DeviceConnectionScanViewModel != null)
            {
                await DeviceConnectionScanViewModel.ScanDevicesAsync();
            }
        }

        private void Cancel(object obj)
        {
            IsPopupOpen = false;
        }

        private void NavigateToPreviousFunctionAction(object o)
        {
            // GoForward is false only during the SetContent call. Anything that reads it during
            // this navigation sees a backward move, and it is restored to true afterwards even
            // when there is no previous function.
            GoForward = false;
            if (CurrentFunctionViewModel?.PreviousFunctionViewModel != null)
            {
                SetContent(CurrentFunctionViewModel.PreviousFunctionViewModel);
            }
            GoForward = true;
        }

        protected override IFunctionViewModel GetInitialFunctionViewModel()
        {
            return _initialFunctionViewModel;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first one.
            if (_disposed)
                return;

            if (DeviceConnectionScanViewModel != null)
            {
                // Unsubscribing stops the scan view model from calling into this instance once it
                // has been disposed.
                DeviceConnectionScanViewModel.PropertyChanged -= DeviceConnectionScanViewModelOnPropertyChanged;
            }

            (ScanCommand as IDisposable)?.Dispose();
            (BackCommand as IDisposable)?.Dispose();
            (CloseCommand as IDisposable)?.Dispose();
            (CancelCommand as IDisposable)?.Dispose();

            _disposed = true;
        }
    }
}
