/*
 * Drives a WPF popup where the user picks the network address a tool connects to. Scanning fills
 * FoundDevices through IDeviceServicesManager, selecting a device copies its first address into
 * NewIpAddress, and Apply writes that address into the connection string of the tool's
 * IDeviceConnectionService. The selected device gets context menu entries for identify, renaming
 * and network settings, depending on the device functions it reports. Those entries open nested
 * function view models on a back stack, which SetFunctionViewModel pushes and GoBack pops, with
 * this instance as the root. InitializeAsync must run before scanning, applying or closing the
 * popup, and a dispatcher timer refreshes every listed device once a second until Dispose stops
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.CustomControls;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using log4net;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.FunctionViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Tool.Contract;

namespace Zallevia.DeviceServices.View.ViewModels
{
    /// <summary>
    /// View model for the popup that sets the tool's connection address. Besides raising property
    /// changes, it acts as the root IFunctionViewModel of its own back stack and supplies the
    /// context menu entries of the selected device.
    /// </summary>
    public class ChangeComponentRouteViewModel : IBreadCrumbViewModel, INotifyPropertyChanged, IFunctionViewModel, IHaveContextMenu, IDisposable
    {
        /// <summary>
        /// Only its ToolManager is read, in the constructor, to build _deviceViewModelFactory.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Stays null until InitializeAsync finds a connection service, and ScanDevicesAsync does
        /// nothing while it is null.
        /// </summary>
        private IDeviceServicesManager _deviceServicesManager;
        /// <summary>
        /// Its ConnectionString.Value is parsed as an IP address to seed NewIpAddress, and Apply
        /// replaces the whole ConnectionString.
        /// </summary>
        private IDeviceConnectionService _deviceConnection;
        private ILog _logger = LogManager.GetLogger(typeof (ChangeComponentRouteViewModel));
        private IDialogService _dialogService;
        private ManualResetEvent _updateResetEvent;
        private Thread _updateWorker;
        private readonly string _defaultTitle = Properties.Resources.Suite_DeviceServicesView_TitleDefault;
        /// <summary>
        /// _scanning backs the Scanning flag, which the first accepted device clears while the scan
        /// still runs. _scanInProgress stays true until the scan ends, so the pair blocks a second
        /// scan in either phase.
        /// </summary>
        private bool _scanning;
        private bool _scanInProgress;
        private ListItemDeviceViewModel _selectedItem;
        private bool _isPopupOpen;
        private IPAddress _newIpAddress;
        private NetworkPropertiesViewModel _networkPropertiesViewModel;
        private ChangeDeviceNameViewModel _changeNameViewModel;
        /// <summary>
        /// Null means the root view, because the FunctionViewModel getter then returns this.
        /// </summary>
        private IFunctionViewModel _functionViewModel;
        private bool _isFunctionViewModelVisible;
        private bool _staysOpen;
        private string _title;
        /// <summary>
        /// Passed to ConnectionDeviceFilter together with each scanned device's part number.
        /// </summary>
        private PluginToken<ITool, DeviceToolManifest> _token;
        private bool _goForward;
        /// <summary>
        /// Holds the raw title; the LastFunctionTitle getter adds the back-link prefix.
        /// </summary>
        private string _lastFunctionTitle;
        private DispatcherTimer _updateTimer;
        private bool _isFilterDisabled;
        private readonly ListItemDeviceViewModelFactory _deviceViewModelFactory;

        /// <summary>
        /// Builds the commands and an empty FoundDevices, then starts the refresh timer at once. A
        /// DispatcherTimer created this way binds to the dispatcher of the constructing thread, so
        /// construction belongs on the UI thread, and the timer keeps running until Dispose.
        /// </summary>
        public ChangeComponentRouteViewModel(SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;
            _deviceViewModelFactory = new ListItemDeviceViewModelFactory(systemInstances.ToolManager);
            Title = _defaultTitle;

            // ScanDevicesAsync is async void, so executing the command returns before the scan
            // completes.
            ScanCommand = new RelayCommand(ScanDevicesAsync);
            ApplyCommand = new RelayCommand(Apply, CanExecuteApply);
            CancelCommand = new RelayCommand(Cancel);
            BackCommand = new RelayCommand(GoBack);
            // Closing clears StaysOpen first, and the IsPopupOpen setter then restores
            // NewIpAddress from the connection string.
            CloseCommand = new RelayCommand(o =>
            {
                StaysOpen = false;
                IsPopupOpen = false;
            });
            ContextMenuItems = new List<ContextMenuItemBaseViewModel>();
            ShowViewCommand = new RelayCommand(ShowView);

            FunctionVmQueue = new Stack<IFunctionViewModel>();

            FoundDevices = new ObservableCollection<ListItemDeviceViewModel>();

            _updateTimer = new DispatcherTimer(DispatcherPriority.Background)
            {
                Interval = TimeSpan.FromMilliseconds(1000)
            };
            // Each tick calls UpdateProperties on every listed item on the UI thread; with an
            // empty list the tick does nothing.
            _updateTimer.Tick += (sender, args) =>
            {
                foreach (ListItemDeviceViewModel foundDevice in FoundDevices)
                {
                    foundDevice.UpdateProperties();
                }
            };
            _updateTimer.Start();
        }

        /// <summary>
        /// Mirrors CanApply, which is true only on the root view with an address set.
        /// </summary>
        private bool CanExecuteApply(object o1)
        {
            return CanApply;
        }

        public RelayCommand ShowViewCommand { get; set; }

        /// <summary>
        /// A parameter that is not an IFunctionViewModel becomes null. SetFunctionViewModel then
        /// still pushes the current view and shows the root, because FunctionViewModel falls back
        /// to this.
        /// </summary>
        private void ShowView(object obj)
        {
            SetFunctionViewModel(obj as IFunctionViewModel);
        }

        public string Title {
            get { return _title; }
            set
            {
                if (value == _title)
                    return;
                _title = value;
                OnPropertyChanged();
            }
        }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Moves the context menu entries from the old item to the new one, refreshes both function
        /// view models with the new item's description, and copies its first address into
        /// NewIpAddress.
        /// </summary>
        public ListItemDeviceViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Equals(value, _selectedItem))
                    return;

                // RemoveContextMenuInfo also detaches ItemVmOnPropertyChanged from the old item,
                // so that handler stays on the current item only.
                RemoveContextMenuInfo(_selectedItem);

                _selectedItem = value;

                // An item that is showing a message, as during RescanScanDevice, gets no entries
                // here; ItemVmOnPropertyChanged can add them once ShowMessage turns false.
                if ((_selectedItem != null) && !_selectedItem.ShowMessage)
                {
                    CreateContextMenuInfo(_selectedItem);
                }

                if (_selectedItem != null)
                {
                    // The same nine keys are unpacked here, in CreateContextMenuInfo and after
                    // each scan, and both function view models read their values from this lookup.
                    var unpacked = _selectedItem.Desc.Unpack("eth0", "Subnetmask", "Gateway", "DNS", 
                        "IpAddressConfigPossibility", "IsPwdRequired", "DHCP", "ProtocolName", "DeviceName");

                    // Both view models exist only after CreateContextMenuInfo has run for some
                    // item, hence the null-conditional calls.
                    NetworkPropertiesViewModel?.UpdateDeviceDescription(_selectedItem, unpacked);

                    ChangeNameViewModel?.UpdateDeviceDescription(_selectedItem, unpacked);

                    var ipString = _selectedItem.Address?.RemoveWhitespace().Split(',')[0];
                    if (ipString != null && IPAddress.TryParse(ipString, out var addr))
                    {
                        // This address matches the new item, so the NewIpAddress setter keeps the
                        // selection instead of clearing it.
                        NewIpAddress = addr;
                    }
                }
                
                OnPropertyChanged();
            }
        }

        public RelayCommand BackCommand { get; }

        public RelayCommand ScanCommand { get; }

        public RelayCommand ApplyCommand { get; }

        public RelayCommand CancelCommand { get; }

        public ICommand CloseCommand
        {
            get;
            set;
        }

        public bool StaysOpen
        {
            get { return _staysOpen; }
            set
            {
                if (value == _staysOpen)
                    return;
                _staysOpen = value;
                OnPropertyChanged();
            }
        }

        public bool IsPopupOpen
        {
            get { return _isPopupOpen; }
            set
            {
                if (value == _isPopupOpen)
                    return;
                _isPopupOpen = value;
                if (!_isPopupOpen)
                {
                    // On close, an unapplied address is dropped by reloading NewIpAddress from the
                    // connection string, so _deviceConnection must already have been set by
                    // InitializeAsync. After Apply the string holds the same address, so nothing
                    // changes.
                    if (IPAddress.TryParse(_deviceConnection.ConnectionString.Value, out IPAddress addr))
                    {
                        this.NewIpAddress = addr;
                    }
                }
                OnPropertyChanged();
            }
        }

        public IPAddress NewIpAddress
        {
            get { return _newIpAddress; }
            set
            {
                if (Equals(value, _newIpAddress))
                    return;
                _newIpAddress = value;

                if (_newIpAddress != null)
                {
                    if (SelectedItem?.Address != null)
                    {
                        var itemAddr = IPAddress.TryParse(SelectedItem.Address.RemoveWhitespace().Split(',')[0], out IPAddress addr);
                        if (!itemAddr || !Equals(_newIpAddress, addr))
                        {
                            SelectedItem = null;
                        }
                    }
                }

                // IsValid, IpAddressToolTip and CanApply are all derived from this value, so each
                // gets its own notification.
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(IpAddressToolTip));
                OnPropertyChanged(nameof(CanApply));
                OnPropertyChanged();
            }
        }
        
        public ObservableCollection<ListItemDeviceViewModel> FoundDevices { get; set; }
        public bool IsValid => NewIpAddress != null;

        /// <summary>
        /// True only while the root view is shown and an address is set. The FunctionViewModel
        /// setter raises the change for this property.
        /// </summary>
        public bool CanApply => FunctionViewModel == this && NewIpAddress != null;

        public string IpAddressToolTip
        {
            get
            {
                // Because the text follows CanApply, the invalid tooltip also shows while a
                // function view is open, even with a valid address.
                return CanApply ? Properties.Resources.Suite_DeviceServicesView_TooltipIpAddress : Properties.Resources.Suite_DeviceServicesView_TooltipIpAddress_Invalid;
            }
        }
        /// <summary>
        /// Holds the entries of the selected item. CreateContextMenuInfo adds entries whose Context
        /// is the item, and RemoveContextMenuInfo removes them by that Context.
        /// </summary>
        public IList<ContextMenuItemBaseViewModel> ContextMenuItems { get; }

        public ChangeDeviceNameViewModel ChangeNameViewModel
        {
            get { return _changeNameViewModel; }
            set
            {
                if (Equals(value, _changeNameViewModel))
                    return;
                _changeNameViewModel = value;
                OnPropertyChanged();
            }
        }

        public NetworkPropertiesViewModel NetworkPropertiesViewModel
        {
            get { return _networkPropertiesViewModel; }
            set
            {
                if (Equals(value, _networkPropertiesViewModel))
                    return;
                _networkPropertiesViewModel = value;
                OnPropertyChanged();
            }
        }

        public IFunctionViewModel FunctionViewModel
        {
            // The getter never returns null: with no view pushed, or after GoBack clears it, it
            // returns this, so the root view is itself a function view.
            get { return _functionViewModel ?? this; }
            set
            {
                if (Equals(value, _functionViewModel))
                    return;
                _functionViewModel = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanApply));
            }
        }

        public bool IsFilterDisabled
        {
            get { return _isFilterDisabled; }
            set
            {
                if (value == _isFilterDisabled)
                    return;
                _isFilterDisabled = value;
                OnPropertyChanged();
            }
        }

        public string LastFunctionTitle
        {
            // The getter adds a "< " prefix for the back link, so setting "Network" reads back as
            // "< Network". The setter compares against the raw value.
            get { return "< " + _lastFunctionTitle; }
            set
            {
                if (value == _lastFunctionTitle)
                    return;
                _lastFunctionTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Back stack of previously shown views, used last-in-first-out; the current view is never
        /// on it.
        /// </summary>
        private Stack<IFunctionViewModel> FunctionVmQueue { get; }

        /// <summary>
        /// Hides the current view, pushes it and remembers its title for the back link, then shows
        /// viewModel and raises SetViewModelExecuted. FunctionViewModel is never null, so both
        /// checks pass every time and the root is pushed too. For example, opening network
        /// properties from the root leaves the stack as [root] and LastFunctionTitle as the root's
        /// Title.
        /// </summary>
        public void SetFunctionViewModel(IFunctionViewModel viewModel)
        {
            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = false;
            }
            
            if (this.FunctionViewModel != null)
            {
                this.LastFunctionTitle = this.FunctionViewModel.Title;
                this.FunctionVmQueue.Push(this.FunctionViewModel);
            }

            FunctionViewModel = viewModel;
            
            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = true;
            }
            
            // IsFunctionViewModelVisible is set to true even when viewModel is null and the root
            // is shown again.
            this.IsFunctionViewModelVisible = true;
            SetViewModelExecuted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null viewModel, or the current view, steps back one level. Any other value unwinds the
        /// stack to that view and returns to the root if it is not found. For example, with stack
        /// [root, A] and B shown, GoBack(root) pops A, then root, and shows root.
        /// </summary>
        public void GoBack(object viewModel)
        {
            // Every navigation back clears GoForward.
            this.GoForward = false;
            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = false;
            }

            if (this.FunctionViewModel == viewModel || viewModel == null)
            {
                // An empty stack means the root was current, so the function panel is hidden and
                // the root is shown.
                if (this.FunctionVmQueue.Count != 0)
                {
                    var popViewModel = this.FunctionVmQueue.Pop();
                    this.FunctionViewModel = popViewModel;
                }
                else
                {
                    this.IsFunctionViewModelVisible = false;
                    this.FunctionViewModel = null;
                }
            }
            else if (this.FunctionVmQueue.Count != 0)
            {
                IFunctionViewModel popViewModel = this.FunctionVmQueue.Pop();

                // Pops until viewModel is met or the stack is empty; views popped on the way are
                // dropped.
                while (this.FunctionVmQueue.Count > 0 && popViewModel != viewModel)
                {
                    popViewModel = this.FunctionVmQueue.Pop();
                }

                if (popViewModel == viewModel)
                {
                    this.FunctionViewModel = popViewModel;
                }
                else
                {
                    this.IsFunctionViewModelVisible = false;
                    this.FunctionViewModel = null;
                }
            }
            else
            {
                this.IsFunctionViewModelVisible = false;
                this.FunctionViewModel = null;
            }

            // The back link names the view now on top of the stack; with an empty stack the panel
            // is marked hidden.
            if (FunctionVmQueue.Count != 0)
            {
                LastFunctionTitle = FunctionVmQueue.Peek().Title;
            }
            else
            {
                IsFunctionViewModelVisible = false;

                if (IsFunctionViewModelVisible)
                {
                    LastFunctionTitle = Title;
                }
            }
            
            // The view that ends up current is made visible before GoBackExecuted fires.
            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = true;
            }
            GoBackExecuted?.Invoke(this, EventArgs.Empty);
        }

        public bool IsFunctionViewModelVisible
        {
            get { return _isFunctionViewModelVisible; }
            set
            {
                if (value == _isFunctionViewModelVisible)
                    return;
                _isFunctionViewModelVisible = value;
                OnPropertyChanged();
            }
        }

        public bool Scanning
        {
            get { return _scanning; }
            set
            {
                if (value == _scanning)
                    return;
                _scanning = value;
                OnPropertyChanged();
            }
        }

        public bool GoForward
        {
            get { return _goForward; }
            set
            {
                if (value == _goForward)
                    return;
                _goForward = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Function to filter scanned devices based on a Device and a given partnumber
        /// </summary>
        public Func<PluginToken<ITool, DeviceToolManifest>, string, bool> ConnectionDeviceFilter { get; set; }

        /// <summary>
        /// Function to filter scanned devices based on tool specific criteria.
        /// </summary>
        public Func<IDevice, bool> CustomScanFilter { get; set; }

        /// <summary>
        /// A null dialogService, tool or token throws ArgumentException. deviceServicesManager is
        /// not checked here, but ScanDevicesAsync skips a null one. Without an
        /// IDeviceConnectionService the method returns before storing anything, so scanning stays
        /// off. Otherwise it stores the dependencies and seeds NewIpAddress when the connection
        /// string parses as an IP address.
        /// </summary>
        public async Task InitializeAsync(ITool tool, IDeviceServicesManager deviceServicesManager, IDialogService dialogService, PluginToken<ITool, DeviceToolManifest> token)
        {

            if (ReferenceEquals(dialogService, null))
            {
                throw new ArgumentException(nameof(dialogService));
            }

            if (ReferenceEquals(tool, null))
            {
                throw new ArgumentException(nameof(tool));
            }

            if (ReferenceEquals(token, null))
            {
                throw new ArgumentException(nameof(token));
            }

            _deviceConnection = await tool.GetServiceAsync<IDeviceConnectionService>();

            if (ReferenceEquals(_deviceConnection, null))
            {
                return;
            }

            _token = token;
            _dialogService = dialogService;
            _deviceServicesManager = deviceServicesManager;

            if (IPAddress.TryParse(_deviceConnection.ConnectionString.Value, out IPAddress addr))
            {
                this.NewIpAddress = addr;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised at the end of every GoBack, after the new current view is visible.
        /// </summary>
        public event EventHandler GoBackExecuted;

        /// <summary>
        /// Raised at the end of every SetFunctionViewModel, after the new view is visible.
        /// </summary>
        public event EventHandler SetViewModelExecuted;

        /// <summary>
        /// Builds a new ConnectionString that keeps Name, Type and Parameters and takes
        /// NewIpAddress as its value, then closes the popup. With no address it does nothing and
        /// the popup stays open.
        /// </summary>
        private void Apply(object obj)
        {
            if (NewIpAddress != null)
            {
                var conString = _deviceConnection.ConnectionString;
                _deviceConnection.ConnectionString = new ConnectionString(conString.Name, conString.Type, NewIpAddress?.ToString(), conString.Parameters);
                IsPopupOpen = false;
            }
        }

        /// <summary>
        /// Only closes the popup, and the IsPopupOpen setter then discards the edited address.
        /// </summary>
        private void Cancel(object obj)
        {
            IsPopupOpen = false;
        }

        /// <summary>
        /// Builds up to three menu entries for itemVm from the device functions its description
        /// reports. The two function view models are created only while null, so they come from the
        /// first item handled here, and later items reach them through the SelectedItem setter.
        /// Each is handed RescanScanDevice so it can find the device again.
        /// </summary>
        private void CreateContextMenuInfo(ListItemDeviceViewModel itemVm)
        {
            if (itemVm == null)
            {
                return;
            }

            var unpacked = itemVm.Desc.Unpack("eth0", "Subnetmask", "Gateway", "DNS", "IpAddressConfigPossibility", "IsPwdRequired", "DHCP", "ProtocolName", "DeviceName");
            
            if (ChangeNameViewModel == null)
            {
                ChangeNameViewModel = new ChangeDeviceNameViewModel(itemVm.Desc, itemVm, _dialogService, this, unpacked, this.RescanScanDevice);
            }

            if (NetworkPropertiesViewModel == null)
            {
                NetworkPropertiesViewModel = new NetworkPropertiesViewModel(itemVm.Desc, itemVm, _dialogService, this, unpacked, this.RescanScanDevice);
            }

            // All three entries are built up front but added only when the matching device
            // function is found below. Their index values order them as identify, change name,
            // network settings.
            var identifyContextMenuEntry = new ToggleContextMenuItemViewModel(
                    Properties.Resources.Suite_DeviceServicesView_ChangeToolRoute_IdentifyContextMenu,
                    index: 0,
                    command: new ToggleCommand(StartIdentify, StopIdentify),
                    context: itemVm,
                    automationId: ToolViewAutomationIds.ConnectionDashboardIdentifyId)
            {
            };

            var changeNameContextMenuEntry = new ContextMenuItemBaseViewModel(
                    header: Properties.Resources.Suite_DeviceServicesView_ChangeToolRoute_ChangeNameContextMenu,
                    index: 1,
                    command: new RelayCommand(o =>
                    {
                        SetFunctionViewModel(this.ChangeNameViewModel);
                    }),
                    context: itemVm,
                    automationId: ToolViewAutomationIds.ConnectionDashboardChangeDeviceNameId,
                    isEnabled: false);

            var networkPropertiesContextMenuEntry = new ContextMenuItemBaseViewModel(
                header: Properties.Resources.Suite_DeviceServicesView_ChangeToolRoute_NetworkSettingsContextMenu,
                index: 2,
                command: new RelayCommand(o =>
                {
                    SetFunctionViewModel(this.NetworkPropertiesViewModel);
                }),
                context: itemVm,
                automationId: ToolViewAutomationIds.ConnectionDashboardNetworkSettingsId,
                isEnabled: false);

            var changeDeviceNameEnabled = false;

            // Only the first comma-separated protocol counts. For example,
            // "TaltetoMulticast,Other" allows renaming, but "Other,TaltetoMulticast" does not.
            // Renaming also needs the Network Settings function.
            var protocol = unpacked["ProtocolName"].Split(',').FirstOrDefault();
            if (protocol != null && (protocol == "TaltetoMulticast" || protocol == "ZalleviaGenericMulticast"))
            {
                changeDeviceNameEnabled = true;
            }

            var deviceFunctions = itemVm.Desc.GetAllDeviceFunctions();
            // Only IsIdentifyPossible is reset first; NameChangePossible and IsIpSettingPossible
            // are only ever set to true here.
            itemVm.IsIdentifyPossible = false;
            foreach (var deviceFunction in deviceFunctions)
            {
                if (deviceFunction.Name == "Identify Device")
                {
                    itemVm.IsIdentifyPossible = true;
                    // Only items that support identify get this handler here, so IdentifyEnabled
                    // and ShowMessage changes are watched only for them.
                    itemVm.PropertyChanged += this.ItemVmOnPropertyChanged;
                    ContextMenuItems.Add(identifyContextMenuEntry);
                } 
                else if (deviceFunction.Name == "Network Settings")
                {
                    if (changeDeviceNameEnabled)
                    {
                        itemVm.NameChangePossible = true;
                        ContextMenuItems.Add(changeNameContextMenuEntry);
                    }
                    itemVm.IsIpSettingPossible = true;
                    ContextMenuItems.Add(networkPropertiesContextMenuEntry);
                }
            }
        }

        /// <summary>
        /// Reacts to two properties of a list item. An IdentifyEnabled change syncs the item's
        /// toggle entry and executes its ToggleCommand with the entry as parameter, which reaches
        /// IdentifyDevice through StartIdentify or StopIdentify. A ShowMessage change on the
        /// selected item hides or restores its menu entries.
        /// </summary>
        private void ItemVmOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var item = sender as ListItemDeviceViewModel;
            if (item == null)
            {
                return;
            }

            // The entry is matched on both Context and the identify automation id, because the
            // item's other entries share the same Context.
            var identifyContextMenuEntry = ContextMenuItems.OfType<ToggleContextMenuItemViewModel>().FirstOrDefault(o => o.Context == item && o.AutomationId == ToolViewAutomationIds.ConnectionDashboardIdentifyId);
            if (identifyContextMenuEntry != null && propertyChangedEventArgs.PropertyName== nameof(item.IdentifyEnabled))
            {
                identifyContextMenuEntry.IsChecked = item.IdentifyEnabled;
                identifyContextMenuEntry.Command.Execute(identifyContextMenuEntry);
            }

            if (item == SelectedItem && propertyChangedEventArgs.PropertyName == nameof(item.ShowMessage))
            {
                if (item.ShowMessage)
                {
                    // RemoveContextMenuInfo also detaches this handler, so it is attached again to
                    // hear ShowMessage turn false later.
                    RemoveContextMenuInfo(item);
                    item.PropertyChanged += this.ItemVmOnPropertyChanged;
                } 
                else
                {
                    // Detaching first means CreateContextMenuInfo, which reattaches for
                    // identify-capable items, leaves a single subscription.
                    item.PropertyChanged -= this.ItemVmOnPropertyChanged;
                    CreateContextMenuInfo(item);
                }
            }
        }
        
        /// <summary>
        /// Null is ignored. ToList copies the matching entries first, because removing from the
        /// list while enumerating the Where query over it would throw.
        /// </summary>
        private void RemoveContextMenuInfo(ListItemDeviceViewModel itemVm)
        {

            if (itemVm != null)
            {
                itemVm.PropertyChanged -= this.ItemVmOnPropertyChanged;

                foreach (var menuItem in this.ContextMenuItems.Where(item => item.Context == itemVm).ToList())
                {
                    this.ContextMenuItems.Remove(menuItem);
                }
            }
        }

        /// <summary>
        /// Both toggle directions go to IdentifyDevice, which reads the entry's IsChecked to choose
        /// on or off.
        /// </summary>
        private void StartIdentify(object parameter)
        {
            this.IdentifyDevice(parameter as ToggleContextMenuItemViewModel);
        }

        private void StopIdentify(object parameter)
        {
            this.IdentifyDevice(parameter as ToggleContextMenuItemViewModel);
        }

        private void IdentifyDevice(ToggleContextMenuItemViewModel vm)
        {
            // A parameter that is not a toggle entry, or whose Context is not a list item, is
            // ignored.
            var viewModel = vm?.Context as ListItemDeviceViewModel;

            if (viewModel == null)
            {
                return;
            }

            ISayHelloDevice sayHelloDevice = viewModel.Desc.GetDeviceFunction<ISayHelloDevice>();
            // This runs synchronously on the calling thread and waits for the device. If the
            // device call throws, the error is logged and both the toggle and IdentifyEnabled are
            // reset.
            viewModel.IdentifyEnabled = vm.IsChecked;

            try
            {
                if (vm.IsChecked)
                {
                    sayHelloDevice.SayHelloOnAsync().WaitEx();
                }
                else
                {
                    sayHelloDevice.SayHelloOffAsync().WaitEx();
                }
                
            }
            catch (Exception ex)
            {
                _logger.Error("Identify failed", ex);
                vm.IsChecked = false;
                viewModel.IdentifyEnabled = false;
            }
        }

        /// <summary>
        /// Passed to both function view models as their rescan callback. It marks device with
        /// ShowMessage, waits preScanDelaySec, then runs full scans until an item with the same Mac
        /// and the same protocol set appears or scanLengthSec is exceeded. FoundDevices is then
        /// replaced by the devices of the last pass, and the selection is restored by Mac. Returns
        /// the matching new item, or null on timeout, cancellation or error.
        /// </summary>
        public async Task<ListItemDeviceViewModel> RescanScanDevice(ListItemDeviceViewModel device, int preScanDelaySec, int scanLengthSec)
        {
            device.ShowMessage = true;

            // For example, preScanDelaySec 3 waits 3000 ms before the stopwatch starts, so the
            // delay does not count toward scanLengthSec.
            await Task.Delay(preScanDelaySec * 1000);
            var deviceList = new List<ListItemDeviceViewModel>();
            // Captures the calling thread's dispatcher, so scan results are handled on that
            // thread, where deviceList and elapsed are also read.
            var dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
            var watch = Stopwatch.StartNew();
            bool elapsed = false;

            ListItemDeviceViewModel foundDevice = null;

            try
            {
                while (!elapsed)
                {
                    // Each pass starts empty, so only devices seen in the final pass reach
                    // FoundDevices.
                    deviceList.Clear();
                    await _deviceServicesManager.ScanAsync(scannedDevice => dispatcher.InvokeAsync(() =>
                    {
                        _logger.Info("Found device " + scannedDevice?.Name);
                        if (!IsFilterDisabled)
                        {
                            if (CustomScanFilter != null)
                            {
                                if (!CustomScanFilter(scannedDevice))
                                {
                                    _logger.Info("Skip device with " + scannedDevice?.Name + " due to CustomScanFilter!");
                                    return;
                                }
                            }
                            else if (ConnectionDeviceFilter != null)
                            {
                                var partnumber = scannedDevice?.AdditionalInformation?.FirstOrDefault(ai => ai.Key == "Partnumber").Value;
                                if (string.IsNullOrEmpty(partnumber) || !ConnectionDeviceFilter(_token, partnumber))
                                {
                                    _logger.Info("Skip device with partnumber " + partnumber + "!");
                                    return;
                                }
                            }
                        }

                        ListItemDeviceViewModel model = _deviceViewModelFactory.Create(scannedDevice);

                        // A repeated Mac within one pass refreshes the stored item's Desc instead
                        // of adding a second entry.
                        foreach (var res in deviceList.Where(item => item.Mac == model.Mac))
                        {
                            res.Desc = scannedDevice;
                        }
                        if (deviceList.All(item => item.Mac != model.Mac))
                        {
                            deviceList.Add(model);
                        }

                        // The target counts as found only if its protocol list matches regardless
                        // of order. For example, "A,B" and "B,A" match. "A" and "A,B" do not, and
                        // the new item is then dropped from the pass.
                        if (model.Mac == device.Mac)
                        {
                            var unpacked1 = device.Desc.Unpack("ProtocolName");
                            var unpacked2 = model.Desc.Unpack("ProtocolName");
                            if (unpacked1.TryGetValue("ProtocolName", out var protocol1)
                                && unpacked2.TryGetValue("ProtocolName", out var protocol2))
                            {
                                var protocols1 = protocol1.Split(',').ToList();
                                var protocols2 = protocol2.Split(',').ToList();

                                bool listsEqual = protocols1
                                    .OrderBy(x => x)
                                    .SequenceEqual(protocols2.OrderBy(x => x));

                                if (listsEqual)
                                {
                                    // Setting elapsed here ends the loop only after the current
                                    // ScanAsync call has returned.
                                    elapsed = true;
                                    foundDevice = model;
                                }
                                else
                                {
                                    deviceList.Remove(model);
                                }
                            }
                        }
                    }, DispatcherPriority.Background), true, true);
                    // Whole seconds are compared using integer division. For example, with
                    // scanLengthSec 10, a pass ending at 10.9 s gives 10 and scans again, while
                    // one ending at 11.2 s gives 11 and stops.
                    if (scanLengthSec < (watch.ElapsedMilliseconds / 1000L))
                    {
                        elapsed = true;
                    }
                }

                // Old items leave FoundDevices and lose their menu entries before the new list is
                // added.
                foreach (var device2 in FoundDevices.ToList())
                {
                    FoundDevices.Remove(device2);
                    RemoveContextMenuInfo(device2);
                }
                // Clearing SelectedItem drops the old item's menu state. The old selection is then
                // looked up again by Mac among the new items. If that Mac is gone, the selection
                // stays empty; the first item is chosen only when nothing was selected before.
                var _oldSelectedItem = SelectedItem;
                SelectedItem = null;
                foreach (var device2 in deviceList)
                {
                    FoundDevices.Add(device2);
                }
                if (_oldSelectedItem != null)
                {
                    var _itemVm = _oldSelectedItem;
                    SelectedItem = FoundDevices.FirstOrDefault(item => item.Mac == _itemVm.Mac);
                }
                else
                {
                    SelectedItem = FoundDevices.FirstOrDefault();
                }
                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = true;
                    var unpacked = _selectedItem.Desc.Unpack("eth0", "Subnetmask", "Gateway", "DNS",
                        "IpAddressConfigPossibility", "IsPwdRequired", "DHCP", "ProtocolName", "DeviceName");

                    NetworkPropertiesViewModel.UpdateDeviceDescription(SelectedItem, unpacked);

                    ChangeNameViewModel.UpdateDeviceDescription(SelectedItem, unpacked);

                }
            }
            catch (TaskCanceledException)
            {
                _logger.Info("Scan was cancelled!");
            }
            catch (Exception e2)
            {
                // An AggregateException is flattened, and the message of its first inner exception
                // is shown in the dialog.
                var aggregateException = e2 as AggregateException;
                var ex = aggregateException != null ? aggregateException.Flatten().InnerException : e2;
                _logger.Error("Scan failed");
                _logger.Info(ex?.Message, ex);
                await
                    _dialogService.ShowMessageDialogAsync(ex?.Message, Properties.Resources.Suite_ExceptionWhileScanning,
                        DialogIcon.Critical, DialogButtons.Ok);
            }
            finally
            {
                watch.Stop();
                // ShowMessage is cleared in every outcome, which lets ItemVmOnPropertyChanged
                // restore the item's menu entries when it is selected and the handler is attached.
                device.ShowMessage = false;
            }
            return foundDevice;
        }

        /// <summary>
        /// Handles ScanCommand. It clears the list and its menu entries, then adds each scanned
        /// device that passes the filters, merging repeats by Mac. It returns at once when there is
        /// no scan manager or a scan is running. Errors other than cancellation are logged and
        /// shown in a dialog; cancellation is ignored.
        /// </summary>
        private async void ScanDevicesAsync(object o)
        {
            if (_deviceServicesManager == null)
            {
                return;
            }
            if (Scanning || _scanInProgress)
            {
                return;
            }

            Scanning = true;
            _scanInProgress = true;
            try
            {
                foreach (var device in FoundDevices.ToList())
                {
                    FoundDevices.Remove(device);
                    RemoveContextMenuInfo(device);
                }
                var dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
                await _deviceServicesManager.ScanAsync(device => dispatcher.InvokeAsync(() =>
                {
                    _logger.Info("Found device " + device?.Name);
                        
                    // IsFilterDisabled bypasses both filters. Otherwise CustomScanFilter takes
                    // precedence, and ConnectionDeviceFilter is used only when no custom filter is
                    // set. Under ConnectionDeviceFilter, a device with no Partnumber entry or an
                    // empty one is always skipped.
                    if (!IsFilterDisabled)
                    {
                        if (CustomScanFilter != null)
                        {
                            if (!CustomScanFilter(device))
                            {
                                _logger.Info("Skip device with " + device?.Name + " due to CustomScanFilter!");
                                return;
                            }
                        }
                        else if (ConnectionDeviceFilter != null)
                        {
                            var partnumber = device?.AdditionalInformation?.FirstOrDefault(ai => ai.Key == "Partnumber").Value;
                            if (string.IsNullOrEmpty(partnumber) || !ConnectionDeviceFilter(_token, partnumber))
                            {
                                _logger.Info("Skip device with partnumber " + partnumber + "!");
                                return;
                            }
                        }
                    }

                    ListItemDeviceViewModel model = _deviceViewModelFactory.Create(device);
                    ListItemDeviceViewModel optionalModel = FoundDevices.FirstOrDefault(item => item.Mac == model.Mac);
                    // Scanning drops to false at the first accepted device, while _scanInProgress
                    // still blocks a new scan; the finally block resets both flags.
                    Scanning = false;
                    if (optionalModel == null)
                    {
                        _logger.Info("Add device with partnumber "  + device?.Name + "!");                        

                        FoundDevices.Add(model);
                    }
                    else
                    {
                        // A repeated Mac updates the listed item's Desc in place, keeping the same
                        // object and any selection on it.
                        optionalModel.Desc = model.Desc;
                        model = optionalModel;
                    }

                    // IsIdentifyPossible is recomputed from the latest description for both new
                    // and updated items.
                    var optionalContext = model.Desc.GetAllDeviceFunctions().FirstOrDefault(f => f.Name == "Identify Device");
                    model.IsIdentifyPossible = optionalContext != null;

                }, DispatcherPriority.Background), true, true);

                // The selected item's description may have changed during the scan, so both
                // function view models are refreshed from it.
                if (SelectedItem != null)
                {
                    var unpacked = _selectedItem.Desc.Unpack("eth0", "Subnetmask", "Gateway", "DNS",
                        "IpAddressConfigPossibility", "IsPwdRequired", "DHCP", "ProtocolName", "DeviceName");

                    NetworkPropertiesViewModel.UpdateDeviceDescription(SelectedItem, unpacked);

                    ChangeNameViewModel.UpdateDeviceDescription(SelectedItem, unpacked);
                }
            }
            catch (TaskCanceledException)
            {
            }
            catch (Exception e2)
            {
                _logger.Error(e2);
                await
                    _dialogService.ShowMessageDialogAsync(e2.Message, Properties.Resources.Suite_DeviceServicesView_ErrorDuringScanning,
                        DialogIcon.Critical, DialogButtons.Ok);
            }
            finally
            {
                Scanning = false;
                _scanInProgress = false;
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call it without
        /// arguments.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stops the refresh timer, disposes and clears every listed item, then disposes
        /// ScanCommand. With disposing false it does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _updateTimer.Stop();

                if (FoundDevices != null)
                {
                    foreach (var foundDevice in FoundDevices)
                    {
                        foundDevice?.Dispose();
                    }

                    FoundDevices.Clear();
                }


                this.ScanCommand?.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
