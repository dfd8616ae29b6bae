/*
 * Drives the scan list. A full scan clears and refills a tree of device view models, and rows
 * announced by DHCP traffic are merged into that tree. The tree is mirrored into a flat,
 * depth-first collection that a filtered view binds to. InnerItems holds the root rows, and
 * OnSubItemsChanged keeps _allDevices ordered with each subtree after its parent. It also keeps
 * _hiddenItems holding the descendants of collapsed nodes, which the view's filter excludes.
 * Selection flows from item PropertyChanged into SelectedItems, then into the sidebar model and
 * DetailTitle, while single-device and sub-device rescans share RescanDeviceCore, whose retry loop
 * stops on success, timeout or a newer full scan counted by _scanCount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Scan;
using Zallevia.Theme.Infrastructure;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ProductImages;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DetailViewBaseModels;
using Zallevia.DeviceServices.View.ViewModels.DetailViewModels;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DeviceServices.View.Views;
using Zallevia.DeviceServices.View.Workflows;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Extension;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Workflows.ImportWizard;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Point = System.Windows.Point;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    /// <summary>
    /// Tree root whose top-level items are device rows. It has both Dispose and a finalizer, and
    /// both run the same Dispose(bool) cleanup.
    /// </summary>
    public class ScanTreeViewModel : TreeBase<ListItemViewModel>, IDisposable
    {
        #region Fields

        /// <summary>
        /// Captured on the constructing thread. Callbacks from scans, DHCP, the device services
        /// manager and rescans are marshalled back through its dispatcher before they touch the
        /// tree.
        /// </summary>
        private readonly UIContext _uiContext;
        private readonly SystemInstancesBase _systemInstances;
        private bool _showDetails;
        private bool _scanning;
        private readonly IDeviceServicesManager _deviceServicesManager;
        /// <summary>
        /// Flat depth-first copy of every node in the tree, each root followed by its whole
        /// subtree. OnSubItemsChanged adds and removes entries, and OrderItems only moves them in
        /// place.
        /// </summary>
        private readonly ObservableCollection<ListItemViewModel> _allDevices;
        /// <summary>
        /// View over _allDevices whose filter drops anything in _hiddenItems. Changing _hiddenItems
        /// does not update the view by itself, so OnDevicePropertyChanged calls Refresh after
        /// recomputing the hidden set.
        /// </summary>
        private readonly ListCollectionView _allDevicesView;
        /// <summary>
        /// Nodes that lie under at least one collapsed ancestor. Entries are removed again when a
        /// node leaves the tree.
        /// </summary>
        private readonly HashSet<ListItemViewModel> _hiddenItems;
        /// <summary>
        /// Active sort column key, one of the strings shared by ExecuteSortCommand, ReorderItems
        /// and the per-column mode properties. It stays null until the first sort, and while null
        /// ReorderItems does nothing.
        /// </summary>
        private string _sortField;
        private SortMode _sortMode;
        /// <summary>
        /// Nesting counter for DisableTopCommands and EnableTopCommands. Scan, collapse-all and
        /// expand-all can run only while it is zero.
        /// </summary>
        private int _disableTopCommandCount;
        /// <summary>
        /// Incremented once per full scan. A rescan takes a snapshot and abandons itself as soon as
        /// the counter no longer matches.
        /// </summary>
        private int _scanCount;
        private SidebarBaseViewModel _sidebarViewModel;
        /// <summary>
        /// DHCP Discover devices waiting out their one-second delay. A Request with the same MAC
        /// removes them, and the delayed step then adds no row.
        /// </summary>
        private readonly List<DhcpDevice> _preparedDiscoverItems = new List<DhcpDevice>();
        private readonly ListItemDeviceViewModelFactory _deviceViewModelFactory;
        private GridLength _rightSidebarWidth;
        private bool _rightSidebarIsExpanded;
        private bool _leftSidebarIsHidden;
        private bool _leftSidebarIsExpanded;
        /// <summary>
        /// Last selection that the sidebar was built from. It lets a collection change that leaves
        /// the same items in the same order skip a sidebar rebuild.
        /// </summary>
        private ListItemViewModel[] _lastSelectedItems = Array.Empty<ListItemViewModel>();
        private readonly AddDeviceToComponentsWorkflowDelegate _workflowDelegate;
        private readonly IProjectManager _projectManager;
        private readonly IUpdateManager _updateManager;
        private readonly ICodesysManager _codesysManager;
        private bool _isOptionComboVisible;
        /// <summary>
        /// Filled once from the network interface service, and only when fieldbus scanning is
        /// supported. InterfaceOptions copies it into a new collection on every read.
        /// </summary>
        private readonly List<INetworkInterface> _interfaceOptions = new List<INetworkInterface>();
        private INetworkInterface _selectedInterface;
        private bool _setFocused;
        private static readonly Log Logger = new Log(typeof(ScanTreeViewModel));
        private readonly IPeriodicItemDeviceViewModelUpdateService _periodicItemDeviceViewModelUpdateService;

        #endregion

        #region Constructors

        /// <summary>
        /// Wires commands, events and periodic updates. The DHCP listener subscription and the
        /// interface list are set in continuations of the asynchronous service lookups, so they may
        /// not be in place yet when the constructor returns.
        /// </summary>
        public ScanTreeViewModel(SystemInstancesBase systemInstances,
            AddDeviceToComponentsWorkflowDelegate workflowDelegate,
            IPeriodicItemDeviceViewModelUpdateService periodicItemDeviceViewModelUpdateService)
        {
            _uiContext = UIContext.FromCurrentThread();

            Logger.Info("Initializing Scanlist");

            _systemInstances = systemInstances;

            _workflowDelegate = workflowDelegate;
            _deviceViewModelFactory = new ListItemDeviceViewModelFactory(systemInstances);
            DialogService = systemInstances.Get<IDialogService>();
            _projectManager = systemInstances.ProjectManager;
            _updateManager = systemInstances.UpdateManager;
            _codesysManager = systemInstances.CodesysManager;
            _deviceServicesManager = systemInstances.DeviceServicesManager;

            SelectedItems = new ObservableCollection<ListItemViewModel>();

            _allDevices = new ObservableCollection<ListItemViewModel>();
            _hiddenItems = new HashSet<ListItemViewModel>();

            _allDevicesView = new ListCollectionView(_allDevices);
            // The filter casts each object to ListItemViewModel and keeps it unless that node is
            // in the hidden set.
            _allDevicesView.Filter += o => FilterAllItems((ListItemViewModel)o);

            // Scanning is enabled only when no top-command lock is held and the manager reports
            // neither an active job scheduler nor a scan lock.
            // DeviceServicesManager_PropertyChanged re-raises CanExecuteChanged whenever either of
            // those two flags changes.
            ScanCommand = new RelayCommand(
                o => ScanDevicesAsync().ApplyExceptionHandler(),
                o => _disableTopCommandCount == 0 &&
                     !systemInstances.DeviceServicesManager.IsDeviceJobSchedulerActive &&
                        !systemInstances.DeviceServicesManager.IsScanLocked);

            systemInstances.DeviceServicesManager.PropertyChanged += DeviceServicesManager_PropertyChanged;

            // Collapse-all and expand-all share the top-command lock with scanning but not the
            // manager flags.
            CollapseAllCommand = new RelayCommand(
                o => ExpandCollapseAll(false),
                o => _disableTopCommandCount == 0);

            ExpandAllCommand = new RelayCommand(
                o => ExpandCollapseAll(true),
                o => _disableTopCommandCount == 0);

            // Each sort command passes the property name that ReorderItems switches on. Clicking
            // the same column again cycles its sort mode.
            StatusSortCommand = new RelayCommand(o => ExecuteSortCommand("Status"));
            NameSortCommand = new RelayCommand(o => ExecuteSortCommand("DeviceName"));
            TypeSortCommand = new RelayCommand(o => ExecuteSortCommand("DeviceType"));
            AddressSortCommand = new RelayCommand(o => ExecuteSortCommand("Address"));
            SubnetSortCommand = new RelayCommand(o => ExecuteSortCommand("SubnetMask"));
            FirmwareSortCommand = new RelayCommand(o => ExecuteSortCommand("Firmware"));
            FocusSidebar = new RelayCommand(FocusSidebarAction);
            FocusMainContent = new RelayCommand(FocusMainContentAction);

            SelectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;

            // Initial layout: a 280-pixel right sidebar, both sidebars collapsed and the left one
            // hidden.
            RightSidebarWidth = new GridLength(280);
            RightSidebarIsExpanded = false;
            LeftSidebarIsExpanded = false;
            LeftSidebarIsHidden = true;

            IsOptionComboVisible = false;

            TaskScheduler.FromCurrentSynchronizationContext();
            _periodicItemDeviceViewModelUpdateService = periodicItemDeviceViewModelUpdateService;

            // The registered sequence is a deferred OfType query over InnerItems, which is still
            // empty at this point.
            _periodicItemDeviceViewModelUpdateService.RegisterItemsToUpdate(InnerItems.OfType<ListItemDeviceViewModel>());
            _periodicItemDeviceViewModelUpdateService.StartUpdates();

            // OnDhcpDeviceDataReceived queues each event onto the UI thread before any list work,
            // so the listener may raise it from any thread.
            _deviceServicesManager.GetDhcpServiceAsync()
                .ContinueWith(t =>
                {
                    var dhscService = t.Result;
                    if (dhscService != null)
                    {
                        dhscService.Listener.DeviceDataReceived += OnDhcpDeviceDataReceived;
                    }
                });

            _deviceServicesManager.GetNetworkInterfaceServiceAsync()
                .ContinueWith(t =>
                {
                    var nicService = t.Result;
                    if (nicService != null)
                    {
                        // The interface chooser is filled and shown only when fieldbus scanning is
                        // enabled. The first interface becomes the selection, which also replaces
                        // the manager's SelectedInterfaces with that interface.
                        if (_systemInstances.SettingsManager.SupportFieldbusScan)
                        {
                            _interfaceOptions.AddRange(nicService.NetworkInterfaces);
                            SelectedInterface = _interfaceOptions[0];
                            IsOptionComboVisible = true;
                        }
                    }
                });
        }
        /// <summary>
        /// Handlers are awaited with the devices being added before the add-to-project workflow
        /// starts.
        /// </summary>
        public AsyncEvent<IReadOnlyCollection<Device>> AddingDevicesToProject { get; } = new AsyncEvent<IReadOnlyCollection<Device>>(false);

        /// <summary>
        /// Given to every sidebar view model as its add-to-project callback. It first awaits the
        /// AddingDevicesToProject subscribers. It then builds and runs the workflow with
        /// isPositionSetIntentionally false, no import point, RescanSubDevice as the rescan handler
        /// and no topology import setting, without a cancellation token.
        /// </summary>
        private async Task AddDevicesToProjectAsync(IReadOnlyCollection<Device> devices)
        {
            await AddingDevicesToProject.InvokeAsync(this, devices);
            await _workflowDelegate(devices, false, default, RescanSubDevice, null).ExecuteAsync(CancellationToken.None);
        }

        #region FocusAction

        /// <summary>
        /// Assigning SetFocused always raises PropertyChanged, even when it is already true, so
        /// repeated requests still reach the view.
        /// </summary>
        private void FocusMainContentAction(object obj)
        {
            SetFocused = true;
        }

        /// <summary>
        /// Does nothing when no sidebar model is shown. Any exception from the focus task goes to
        /// the shared exception handler.
        /// </summary>
        private void FocusSidebarAction(object obj)
        {
            SidebarViewModel?.SetFocusAsync().ApplyExceptionHandler();
        }

        public ICommand FocusSidebar { get; }
        public ICommand FocusMainContent { get; }

        #endregion

        #endregion

        /// <summary>
        /// Only the two manager flags read by ScanCommand's CanExecute trigger a refresh. When the
        /// event arrives off the UI thread, the refresh is queued at DataBind priority instead of
        /// being run inline.
        /// </summary>
        private void DeviceServicesManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals("IsDeviceJobSchedulerActive") && !e.PropertyName.Equals("IsScanLocked"))
            {
                return;
            }

            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(ScanCommand.RaiseCanExecuteChanged, System.Windows.Threading.DispatcherPriority.DataBind);
                return;
            }

            ScanCommand.RaiseCanExecuteChanged();
        }

        public IDialogService DialogService { get; }

        /// <summary>
        /// Reads the manager from the system instances on every access rather than using the field
        /// cached in the constructor.
        /// </summary>
        internal ICodesysManager CodesysManager
        {
            get
            {
                return _systemInstances.CodesysManager;
            }
        }

        /// <summary>
        /// Wraps the raw device in a DhcpDevice and processes it on the UI thread. The returned
        /// task is not awaited, so ProcessDhcpDeviceAsync reports its own errors.
        /// </summary>
        private void OnDhcpDeviceDataReceived(object sender, DeviceEventArgs e)
        {
            _uiContext.Dispatcher.InvokeAsync(() => ProcessDhcpDeviceAsync(new DhcpDevice(e.Device)));
        }

        public void TrackTabEvent()
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TabScanList);
        }

        /// <summary>
        /// Handles only DHCP packets whose connection string starts with a fixed prefix, compared
        /// case-insensitively. Other packets, and message types other than Request and Discover,
        /// are ignored. A Discover is held for one second before it may add a row, so that a
        /// following Request for the same MAC, or a new DHCP row for it, can supersede it. Example:
        /// a Discover for MAC X is queued, and a Request for X arrives within the second; X leaves
        /// _preparedDiscoverItems, and the delayed step skips adding a row.
        /// </summary>
        private async Task ProcessDhcpDeviceAsync(DhcpDevice device)
        {
            try
            {
                if (device.ConnectionString.Value?.StartsWith("00:0E:F0", true, CultureInfo.InvariantCulture) == true)
                {
                    switch (device.DhcpMessageType)
                    {
                        case "Request":
                            // already scanned --> update class if data changed
                            string serverIdentifier = null;
                            // A Request is acted on only when its ServerIdentifier parameter
                            // exists and parses as an IP address.
                            if (device.TryGetParameter("ServerIdentifier", out serverIdentifier)
                                && IPAddress.TryParse(serverIdentifier, out var serverAddress))
                            {
                                // If the ip address changes a device with a new mac is added. The old device
                                // must be removed
                                string ipAddress = null;
                                var existingDhcpViewModel = InnerItems.OfType<ListItemDhcpViewModel>()
                                    .FirstOrDefault(item => item.Mac.Equals(device.MAC, StringComparison.InvariantCultureIgnoreCase));
                                // The old DHCP row is dropped only when its stored LocalIpAddress
                                // parses and differs from the Request's server identifier. If
                                // either value is missing or unparsable, the row stays.
                                if (existingDhcpViewModel != null && existingDhcpViewModel.Device.TryGetParameter("LocalIpAddress", out ipAddress)
                                    && IPAddress.TryParse(ipAddress, out var deviceAddress) && !serverAddress.Equals(deviceAddress))
                                {
                                    Logger.Debug(() => $"Removing DHCP device {existingDhcpViewModel.DeviceName}");
                                    InnerItems.Remove(existingDhcpViewModel);
                                }

                                // If a request matches a prepared discover the prepared dicover is removed
                                for (var i = 0; i < _preparedDiscoverItems.Count; i++)
                                {
                                    var preparedDevice = _preparedDiscoverItems[i];
                                    if (preparedDevice.MAC.Equals(device.MAC, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        Logger.Debug(() => $"Removing prepared DHCP device {preparedDevice.Name}");
                                        _preparedDiscoverItems.Remove(preparedDevice);
                                        i--;
                                    }
                                }
                            }
                            break;
                        case "Discover":
                            // When a DHCP row for this MAC already exists, it only receives the
                            // new device data and nothing is queued.
                            if (TryUpdateExistingDevice(device))
                            {
                                break;
                            }
                            Logger.Debug(() => $"Preparing DHCP device {device.Name}");
                            _preparedDiscoverItems.Add(device);
                            await Task.Delay(1000);

                            // A device still queued after the delay has not been claimed by a
                            // Request.
                            if (_preparedDiscoverItems.Contains(device))
                            {
                                try
                                {
                                    // Checked again because a DHCP row for this MAC may have
                                    // appeared during the delay.
                                    if (TryUpdateExistingDevice(device))
                                    {
                                        break;
                                    }

                                    // If the update of an existing device was not possible, then a new entry is created in the list
                                    if (!InnerItems.OfType<ListItemDeviceViewModel>().Any(item => item.Mac.Equals(device.MAC, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        Logger.Debug(() => $"Adding DHCP device {device.Name}");
                                        var newDhcpVm = new ListItemDhcpViewModel(_systemInstances, device);
                                        newDhcpVm.SidebarViewModelCreator = CreateDetailsViewModel;
                                        InnerItems.Add(newDhcpVm);
                                        ReorderItems();
                                    }
                                }
                                finally
                                {
                                    // Clears the queue entry on every exit from this block,
                                    // including the break above.
                                    _preparedDiscoverItems.Remove(device);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one after the delay, is shown in an error dialog rather
                // than propagated.
                await DialogService.ShowMessageDialogAsync(ex.Message, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DHCPErrorText, DialogIcon.Error);
            }
        }

        /// <summary>
        /// Matches only DHCP rows, by MAC ignoring case, and replaces the first match's device.
        /// Returns false when no such row exists.
        /// </summary>
        private bool TryUpdateExistingDevice(EthernetDevice device)
        {
            var existingDhcpViewModel = InnerItems.OfType<ListItemDhcpViewModel>()
                .FirstOrDefault(item => item.Mac.Equals(device.MAC, StringComparison.InvariantCultureIgnoreCase));
            if (existingDhcpViewModel != null)
            {
                existingDhcpViewModel.Device = device;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when the scan list becomes active. It starts the DHCP listener, blocking on the
        /// service lookup, and then starts a full scan if ScanCommand is currently enabled. If the
        /// listener fails to start, the error is shown in a message box and the scan still runs.
        /// </summary>
        public void Enter()
        {
            // Start DHCP Service
            try
            {
                _deviceServicesManager.GetDhcpServiceAsync().Result.Listener.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to start DHCP service", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            if (ScanCommand.CanExecute(null))
            {
                ScanCommand.Execute(null);
            }
        }

        /// <summary>
        /// Counterpart of Enter. It stops the DHCP listener, again blocking on the service lookup,
        /// and reports a failure in a message box.
        /// </summary>
        public void Leave()
        {
            // Stop DHCP Service
            try
            {
                _deviceServicesManager.GetDhcpServiceAsync().Result.Listener.Stop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to stop DHCP service", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Must run on the UI thread, and each call needs a matching EnableTopCommands because the
        /// counter nests. The increment is capped below int.MaxValue. Requery is forced so the
        /// collapse and expand commands and the scan command update at once.
        /// </summary>
        public void DisableTopCommands()
        {
            _uiContext.Dispatcher.VerifyAccess();
            _disableTopCommandCount = Math.Min(_disableTopCommandCount + 1, int.MaxValue - 1);
            CommandManager.InvalidateRequerySuggested();
            ScanCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Clamped at zero, so an unmatched call does not push the counter below zero.
        /// </summary>
        public void EnableTopCommands()
        {
            _uiContext.Dispatcher.VerifyAccess();
            _disableTopCommandCount = Math.Max(_disableTopCommandCount - 1, 0);
            CommandManager.InvalidateRequerySuggested();
            ScanCommand.RaiseCanExecuteChanged();
        }

        #region Sort and Filter

        private bool FilterAllItems(ListItemViewModel item)
        {
            return !_hiddenItems.Contains(item);
        }

        /// <summary>
        /// A new column always starts ascending, and the same column cycles Ascending, Descending,
        /// Unsorted, then Ascending again. Example: three clicks on Name give Ascending,
        /// Descending, Unsorted; a click on Type next starts Type ascending while Name reports
        /// Unsorted. All six per-column mode properties are raised because a column switch changes
        /// two of them.
        /// </summary>
        private void ExecuteSortCommand(string sortField)
        {
            // update visual state
            if (_sortField != sortField)
            {
                // first sort
                _sortMode = SortMode.Ascending;
                _sortField = sortField;
            }
            else
            {
                // roll over
                switch (_sortMode)
                {
                    case SortMode.Unsorted:
                        _sortMode = SortMode.Ascending;
                        break;
                    case SortMode.Ascending:
                        _sortMode = SortMode.Descending;
                        break;
                    case SortMode.Descending:
                        _sortMode = SortMode.Unsorted;
                        break;
                }
            }

            // update the corresponding property
            OnPropertyChanged(nameof(StatusSortMode));
            OnPropertyChanged(nameof(DeviceNameSortMode));
            OnPropertyChanged(nameof(DeviceTypeSortMode));
            OnPropertyChanged(nameof(AddressSortMode));
            OnPropertyChanged(nameof(SubnetSortMode));
            OnPropertyChanged(nameof(FirmwareSortMode));

            // call the sorting 
            ReorderItems();
        }

        /// <summary>
        /// Dispatches to OrderItems by the active column. Address and SubnetMask use dedicated
        /// comparers, and the other columns use the default comparer for their key type. With no
        /// column chosen, nothing is reordered.
        /// </summary>
        private void ReorderItems()
        {
            switch (_sortField)
            {
                case "Status":
                    OrderItems(_sortMode, item => item.Status);
                    break;
                case "DeviceName":
                    OrderItems(_sortMode, item => item.DeviceName);
                    break;
                case "DeviceType":
                    OrderItems(_sortMode, item => item.DeviceType);
                    break;
                case "Address":
                    OrderItems(_sortMode, item => item.Address, StringAddressComparer.Default);
                    break;
                case "SubnetMask":
                    OrderItems(_sortMode, item => item.SubnetMask, IPAddressComparer.Default);
                    break;
                case "Firmware":
                    OrderItems(_sortMode, item => item.Firmware);
                    break;
            }
        }

        /// <summary>
        /// Each column reports the shared mode only while it is the active sort column, so at most
        /// one column reports anything but Unsorted.
        /// </summary>
        public SortMode StatusSortMode => _sortField == "Status" ? _sortMode : SortMode.Unsorted;
        public SortMode DeviceNameSortMode => _sortField == "DeviceName" ? _sortMode : SortMode.Unsorted;
        public SortMode DeviceTypeSortMode => _sortField == "DeviceType" ? _sortMode : SortMode.Unsorted;
        public SortMode AddressSortMode => _sortField == "Address" ? _sortMode : SortMode.Unsorted;
        public SortMode SubnetSortMode => _sortField == "SubnetMask" ? _sortMode : SortMode.Unsorted;
        public SortMode FirmwareSortMode => _sortField == "Firmware" ? _sortMode : SortMode.Unsorted;

        /// <summary>
        /// Sorts only the root rows that are device view models, then moves them and their
        /// descendants within _allDevices so that each root is followed by its subtree. InnerItems
        /// itself keeps its order; only the flat list behind the view changes. Unsorted keeps the
        /// roots in InnerItems order, and an unknown mode leaves everything as it is.
        /// </summary>
        private void OrderItems<TKey>(SortMode sortMode, Func<ListItemDeviceViewModel, TKey> keySelector, IComparer<TKey> comparer = null)
        {
            IEnumerable<ListItemDeviceViewModel> orderedItems;

            switch (sortMode)
            {
                case SortMode.Ascending:
                    orderedItems = InnerItems.OfType<ListItemDeviceViewModel>().OrderBy(keySelector, comparer ?? Comparer<TKey>.Default);
                    break;
                case SortMode.Descending:
                    orderedItems = InnerItems.OfType<ListItemDeviceViewModel>().OrderByDescending(keySelector, comparer ?? Comparer<TKey>.Default);
                    break;
                case SortMode.Unsorted:
                    orderedItems = InnerItems.OfType<ListItemDeviceViewModel>();
                    break;
                default:
                    return;
            }

            // Ordered items only contains root levels so all child items have to be ordered as well
            var currentIndex = 0;
            foreach (var item in orderedItems)
            {
                var indexOfItem = _allDevices.IndexOf(item);
                if (indexOfItem != currentIndex)
                {
                    _allDevices.Move(indexOfItem, currentIndex);
                }

                currentIndex++;

                // iterate through the children
                RearrangeChildren(item, ref currentIndex);
            }
        }

        /// <summary>
        /// Children missing from the flat list are skipped without using an index. Each placed
        /// child is followed by its own descendants before its next sibling.
        /// </summary>
        private void RearrangeChildren(ListItemViewModel parent, ref int currentIndex)
        {
            foreach (var child in parent.Children)
            {
                var indexOfChild = _allDevices.IndexOf(child);
                if (indexOfChild < 0)
                {
                    continue;
                }
                if (indexOfChild != currentIndex)
                {
                    _allDevices.Move(indexOfChild, currentIndex);
                }

                currentIndex++;
                RearrangeChildren(child, ref currentIndex);
            }
        }

        #endregion

        #region CollapseAll ExpandAll

        /// <summary>
        /// Applies expand or collapse to every root and recursively to expandable descendants. A
        /// node that is not expandable ends the recursion for its subtree.
        /// </summary>
        private void ExpandCollapseAll(bool expand)
        {
            foreach (var node in InnerItems)
            {
                ExpandCollapseAll(node, expand);
            }
        }

        /// <summary>
        /// Expanding sets the node before its children, while collapsing handles the children first
        /// and the node last. Each IsExpanded change goes through OnDevicePropertyChanged, which
        /// recomputes the hidden set and refreshes the view.
        /// </summary>
        private void ExpandCollapseAll(ListItemViewModel node, bool expand)
        {
            if (node.IsExpandable)
            {
                if (expand)
                {
                    // def recursion
                    node.IsExpanded = true;
                    foreach (var child in node.Children)
                    {
                        ExpandCollapseAll(child, true);
                    }
                }
                else
                {
                    // undef recursion
                    foreach (var child in node.Children)
                    {
                        ExpandCollapseAll(child, false);
                    }

                    node.IsExpanded = false;
                }
            }
        }

        #endregion

        public ICommand CollapseAllCommand { get; }
        public ICommand ExpandAllCommand { get; }

        public ICommand StatusSortCommand { get; }
        public ICommand NameSortCommand { get; }
        public ICommand TypeSortCommand { get; }
        public ICommand AddressSortCommand { get; }
        public ICommand SubnetSortCommand { get; }
        public ICommand FirmwareSortCommand { get; }

        /// <summary>
        /// The finalizer runs the same unsubscription and cleanup as an explicit Dispose.
        /// </summary>
        ~ScanTreeViewModel()
        {
            Dispose(false);
        }

        #region Properties

        /// <summary>
        /// Cleared when the first scanned device is processed as well as when the scan ends.
        /// </summary>
        public bool Scanning
        {
            get => _scanning;
            private set
            {
                if (value == _scanning)
                {
                    return;
                }

                _scanning = value;
                OnPropertyChanged(nameof(Scanning));
            }
        }

        /// <summary>
        /// Unlike the other setters, this one raises PropertyChanged on every assignment, so
        /// setting true again still notifies the view.
        /// </summary>
        public bool SetFocused
        {
            get { return _setFocused; }
            set
            {
                if (value != _setFocused)
                {
                    _setFocused = value;
                }
                OnPropertyChanged(nameof(SetFocused));

            }
        }

        /// <summary>
        /// Also raises DetailTitle, so the title is read again whenever the details pane visibility
        /// changes.
        /// </summary>
        public bool ShowDetails
        {
            get => _showDetails;
            set
            {
                if (value == _showDetails)
                {
                    return;
                }

                _showDetails = value;
                OnPropertyChanged(nameof(ShowDetails));
                OnPropertyChanged(nameof(DetailTitle));
            }
        }


        public bool RightSidebarIsExpanded
        {
            get => _rightSidebarIsExpanded;
            set
            {
                if (value == _rightSidebarIsExpanded)
                {
                    return;
                }

                _rightSidebarIsExpanded = value;
                OnPropertyChanged(nameof(RightSidebarIsExpanded));
            }
        }

        public bool LeftSidebarIsHidden
        {
            get => _leftSidebarIsHidden;
            set => SetProperty(ref _leftSidebarIsHidden, value);
        }

        public bool LeftSidebarIsExpanded
        {
            get => _leftSidebarIsExpanded;
            set => SetProperty(ref _leftSidebarIsExpanded, value);
        }

        public GridLength RightSidebarWidth
        {
            get => _rightSidebarWidth;
            set
            {
                if (value.Equals(_rightSidebarWidth))
                {
                    return;
                }

                _rightSidebarWidth = value;
                OnPropertyChanged(nameof(RightSidebarWidth));
            }
        }
        /// <summary>
        /// OnDevicePropertyChanged uses this to decide whether a rename changes DetailTitle.
        /// </summary>
        public bool IsMultipleSelected => SelectedItems.Count > 1;

        public string DetailTitle => GetDetailTitle();
        /// <summary>
        /// Returns an empty string when nothing is selected, and the device name when one device
        /// row is selected. Otherwise it returns the multiple-selection text, which also covers a
        /// single selected row that is not a device row.
        /// </summary>
        private string GetDetailTitle()
        {
            if (SelectedItems == null || SelectedItems.Count == 0)
            {
                return string.Empty;
            }

            if (SelectedItems.Count == 1)
            {
                if (SelectedItems[0] is ListItemDeviceViewModel listItemDeviceViewModel)
                {
                    return listItemDeviceViewModel.DeviceName;
                }
            }

            return Resources.Suite_DeviceServicesView_MultipleSelection;
        }

        public ObservableCollection<ListItemViewModel> SelectedItems { get; }

        /// <summary>
        /// Swapping the sidebar moves the IsValid watch from the old model to the new one. The
        /// outgoing model is disposed here only when HasMultipleParents is true. A model built for
        /// one row stays reachable through that row and is disposed when OnSubItemsChanged removes
        /// the row.
        /// </summary>
        public SidebarBaseViewModel SidebarViewModel
        {
            get => _sidebarViewModel;
            set
            {
                if (Equals(value, _sidebarViewModel))
                {
                    return;
                }

                if (_sidebarViewModel != null)
                {
                    _sidebarViewModel.PropertyChanged -= SidebarViewModelOnPropertyChanged;
                }

                if (_sidebarViewModel is { HasMultipleParents: true })
                {
                    _sidebarViewModel.Dispose();
                }

                _sidebarViewModel = value;

                if (_sidebarViewModel != null)
                {
                    _sidebarViewModel.PropertyChanged += SidebarViewModelOnPropertyChanged;
                }

                OnPropertyChanged(nameof(SidebarViewModel));
            }
        }

        /// <summary>
        /// When the shown model reports itself invalid, it is dropped and the details pane is
        /// hidden through SetSidebarAnimation.
        /// </summary>
        private void SidebarViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SidebarViewModel.IsValid) && !SidebarViewModel.IsValid)
            {
                SidebarViewModel = null;
                SetSidebarAnimation();
            }
        }

        /// <summary>
        /// Command to refresh the tree with new data
        /// </summary>
        public RelayCommand ScanCommand { get; }

        /// <summary>
        /// Collection for searching and filtering all rendered devices.
        /// </summary>
        public IEnumerable<ListItemViewModel> AllDevices => _allDevices;

        /// <summary>
        /// Collection for searching and filtering all rendered devices.
        /// </summary>
        public ListCollectionView AllDevicesView => _allDevicesView;

        /// <summary>
        /// Collection representing the devices connected to the root.
        /// </summary>
        public ObservableCollection<ListItemViewModel> RootDevices => InnerItems;

        /// <summary>
        /// Returns a new copy on each read, so interfaces added later reach the view only when the
        /// property is read again.
        /// </summary>
        public ObservableCollection<INetworkInterface> InterfaceOptions => new ObservableCollection<INetworkInterface>(_interfaceOptions);
        /// <summary>
        /// Selecting an interface replaces the manager's SelectedInterfaces with only this one.
        /// Assigning the current value does nothing.
        /// </summary>
        public INetworkInterface SelectedInterface
        {
            get => _selectedInterface;
            set
            {
                if (value == _selectedInterface)
                {
                    return;
                }

                _selectedInterface = value;

                _deviceServicesManager.SelectedInterfaces.Clear();
                _deviceServicesManager.SelectedInterfaces.Add(value);
                OnPropertyChanged(nameof(SelectedInterface));
            }
        }

        public bool IsOptionComboVisible
        {
            get => _isOptionComboVisible;
            set
            {
                if (value == _isOptionComboVisible)
                {
                    return;
                }

                _isOptionComboVisible = value;
                OnPropertyChanged(nameof(IsOptionComboVisible));
            }
        }

        #endregion

        #region RefreshIP

        /// <summary>
        /// Supplied by the constructor's caller. AddDevicesToProjectAsync always passes
        /// RescanSubDevice as the rescan handler.
        /// </summary>
        public delegate Zallevia.ToolSuite.SDK.Workflows.Workflow AddDeviceToComponentsWorkflowDelegate(
            IEnumerable<Device> devices, bool isPositionSetIntentionally, Point? importPoint, RescanSubDeviceHandler rescanDeviceHandler, bool? isTopologyImportEnabled);

        /// <summary>
        /// Rescan entry given to sidebar view models. Off the UI thread it calls itself again
        /// through Dispatcher.Invoke and awaits the task that call returns. A device no longer in
        /// the flat list is returned unchanged. Otherwise the result is the rescanned row's device,
        /// or null when the rescan was abandoned.
        /// </summary>
        private async Task<Device> RescanDevice(Device device, int preScanDelaySec, int scanLengthSec, RescanReason reason)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return await _uiContext.Dispatcher.Invoke(() => RescanDevice(device, preScanDelaySec, scanLengthSec, reason));
            }

            var listItem = AllDevices.OfType<ListItemDeviceViewModel>().FirstOrDefault(item => item.Device == device);
            if (listItem == null)
            {
                return device;
            }

            var deviceListItem = await RescanDevice(listItem, preScanDelaySec, scanLengthSec, reason);
            return deviceListItem?.Device;
        }

        /// <summary>
        /// A nested row is rescanned through its topmost device ancestor: every row on the way up
        /// is collapsed and the root is used instead. The scan callback ignores devices whose MAC
        /// differs from the root's. A match with the same protocols ends the loop and cancels the
        /// scan. A match with other protocols is recorded, and scanning goes on until the time
        /// limit.
        /// </summary>
        private async Task<ListItemDeviceViewModel> RescanDevice(ListItemDeviceViewModel listItem, int preScanDelaySec,
            int scanLengthSec, RescanReason reason)
        {
            if (listItem.Parent != null)
            {
                var currentVm = listItem;
                while (true)
                {
                    currentVm.IsExpanded = false;
                    if (currentVm.Parent is not ListItemDeviceViewModel listVm)
                    {
                        break;
                    }

                    currentVm = listVm;
                }

                listItem = currentVm;
            }

            // The root's device must be an IPDevice, since its MAC is read in every scan callback.
            var rescanDevice = listItem.Device as IPDevice;
            return await RescanDeviceCore(listItem, preScanDelaySec, scanLengthSec, reason, async (tokenSource, setFoundDevice, setStopScanning) =>
            {
                // The operation reports true when ScanAsync returns a non-null result. False ends
                // the retry loop in RescanDeviceCore.
                return (await _deviceServicesManager.ScanAsync(
                    scannedDevice =>
                        {
                            if (((EthernetDevice)(scannedDevice as IPDevice)).MAC != rescanDevice.MAC)
                            {
                                return;
                            }

                            if (scannedDevice.EqualProtocols(listItem.Device.Protocols))
                            {
                                // new scan list contains the device witch is rescanned with the same protocols
                                setStopScanning();
                                setFoundDevice(scannedDevice);
                                tokenSource.Cancel();
                            }
                            else
                            {
                                // new scan list contains the device witch is rescanned with another protocol
                                setFoundDevice(scannedDevice);
                                var protocolFoundList = string.Join(", ", scannedDevice.Protocols);
                                Logger.Info(() => $"Scanned {scannedDevice.Name}; protocolsFound = {protocolFoundList}");
                            }
                        },
                    cancelLastScan: false,
                    canBeCancelled: true,
                    tokenSource: tokenSource)) != null;
            });
        }

        /// <summary>
        /// Shared retry loop for rescans. It flags the row for the given reason, waits the pre-scan
        /// delay and for the manager's scheduler, then calls scanOperation until it sets
        /// stopScanning, returns false or runs past scanLengthSec. The last device passed to
        /// setFoundDevice is applied through UpdateInnerItemsList. It returns null when the device
        /// is gone or a full scan has started.
        /// </summary>
        private async Task<ListItemDeviceViewModel> RescanDeviceCore(ListItemDeviceViewModel listItem, int preScanDelaySec,
            int scanLengthSec, RescanReason reason, Func<CancellationTokenSource, Action<Device>, Action, Task<bool>> scanOperation)
        {
            // Snapshot compared on every pass. ScanDevicesAsync increments the counter, so a full
            // scan started at any time during the loop abandons this rescan.
            var scanCount = _scanCount;
            // Any other reason shows all three rescan indicators.
            switch (reason)
            {
                case RescanReason.NameChanged:
                    listItem.ShowNameRescan = true;
                    break;
                case RescanReason.SettingsChanged:
                    listItem.ShowSettingsRescan = true;
                    break;
                case RescanReason.FirmwareChanged:
                    listItem.ShowFirmwareRescan = true;
                    break;
                default:
                    listItem.ShowNameRescan = true;
                    listItem.ShowSettingsRescan = true;
                    listItem.ShowFirmwareRescan = true;
                    break;
            }

            // The delay is given in seconds; a delay of zero completes at once.
            await Task.Delay(preScanDelaySec * 1000);
            await _deviceServicesManager.WaitForSchedulerAsync();
            
            // A row without a device or device name is treated as disposed, and the rescan stops
            // without touching the list.
            if(listItem.Device?.Name == null)
            {
                Logger.Info("Rescan interrupted (device disposed)");
                return null;
            }
            
                        
            var watch = Stopwatch.StartNew();
            var stopScanning = false;

            Device foundDevice = null;

            try
            {
                while (!stopScanning)
                {
                    if (_scanCount != scanCount)
                    {
                        Logger.Info("Rescan was interrupted by another scan!");
                        return null; // interrupted by other scan
                    }

                    // Each pass gets a fresh token source, so a cancellation from the previous
                    // pass does not carry over. A cancelled scan ends only that pass.
                    using (var tokenSource = new CancellationTokenSource())
                    {
                        try
                        {
                            if (!await scanOperation(tokenSource, device => foundDevice = device, () => stopScanning = true))
                            {
                                break;
                            }
                        }
                        catch (TaskCanceledException)
                        {
                            // do nothing
                        }
                    }

                    // break after a configurable amount of tries
                    if (watch.ElapsedMilliseconds / 1000 > scanLengthSec)
                    {
                        stopScanning = true;
                    }
                }

                // update inner items from device list
                listItem = UpdateInnerItemsList(listItem, foundDevice);
            }
            catch (Exception ex)
            {
                // An aggregate exception is flattened to its first inner exception, so the dialog
                // shows the underlying message.
                var exception =  ex is AggregateException aggregateException ? aggregateException.Flatten().InnerException : ex;
                Logger.Error("Scan failed", exception);

                await DialogService.ShowMessageDialogAsync(exception?.Message, Resources.Suite_DeviceServicesView_ExceptionWhileScanning, DialogIcon.Error);
            }
            finally
            {
                // The rescan indicators are cleared on every exit from the loop, including the
                // interrupted-by-scan return.
                watch.Stop();
                listItem.ShowSettingsRescan = false;
                listItem.ShowFirmwareRescan = false;
                listItem.ShowNameRescan = false;
            }

            return listItem;
        }

        /// <summary>
        /// Depth-first search below item for a descendant device with this AddressId. A child whose
        /// AddressId is null is skipped together with its whole subtree.
        /// </summary>
        private static ListItemDeviceViewModel FindItemWithAddressId(ListItemDeviceViewModel item, string addressId)
        {
            foreach(ListItemDeviceViewModel child in (item?.Children).Safe().OfType<ListItemDeviceViewModel>())
            {
                if(child.Device.AddressId != null)
                {
                    if(child.Device.AddressId == addressId)
                    {
                        return child;
                    }

                    var result = FindItemWithAddressId(child, addressId);
                    if(result != null)
                    {
                        return result;
                    }
                }
            }
            
            return null;
        }


        /// <summary>
        /// Rescan handler given to the add-to-project workflow. It looks for the row holding
        /// exactly this device instance anywhere in the flat list, so nested rows are found as
        /// well. That row is rescanned through its parent's sub-device scan, and a device with no
        /// row is returned unchanged.
        /// </summary>
        private async Task<Device> RescanSubDevice(Device device, int preScanDelaySec, int scanLengthSec, RescanReason reason)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return await _uiContext.Dispatcher.Invoke(() => RescanSubDevice(device, preScanDelaySec, scanLengthSec, reason));
            }

            // The top level item is the root of the ethernet device which the sub device ist part.
            var listItem = AllDevices.OfType<ListItemDeviceViewModel>().FirstOrDefault(item => item.Device == device);
            if (listItem == null)
            {
                return device;
            }

            var deviceListItem = await RescanSubDevice(listItem, preScanDelaySec, scanLengthSec, reason);
            return deviceListItem?.Device;
        }

        /// <summary>
        /// Public variant that finds a sub-device by AddressId below the root's row. A null
        /// sub-device falls back to rescanning the root itself through the sub-device path. A
        /// sub-device that cannot be found is returned unchanged.
        /// </summary>
        public async Task<Device> RescanSubDevice(Device root, SubScanDevice device, int preScanDelaySec, int scanLengthSec, RescanReason reason)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return await _uiContext.Dispatcher.Invoke(() => RescanSubDevice(root, device, preScanDelaySec, scanLengthSec, reason));
            }

            if (device == null)
            {
                return await RescanSubDevice(root, preScanDelaySec, scanLengthSec, reason);
            }

            // The top level item is the root of the ethernet device which the sub device ist part.
            var listItem = FindItemWithAddressId(AllDevices.OfType<ListItemDeviceViewModel>().FirstOrDefault(item => item.Device == root), device.AddressId);

            if (listItem == null)
            {
                return device;
            }

            var deviceListItem = await RescanSubDevice(listItem, preScanDelaySec, scanLengthSec, reason);
            return deviceListItem?.Device;
        }
                
        /// <summary>
        /// Rescans a row through its parent's ISubDeviceScan function, connecting first and
        /// disconnecting afterwards when the function requires it. A match is a scanned device
        /// whose first connection string equals the row's. Exactly one match is wrapped as a
        /// SubScanDevice and stops the loop. With no parent device row or no sub-scan function, the
        /// operation returns false, the loop ends with nothing found, and UpdateInnerItemsList then
        /// tries to remove the row.
        /// </summary>
        async internal Task<ListItemDeviceViewModel> RescanSubDevice(ListItemDeviceViewModel listItem, int preScanDelaySec, int scanLengthSec, RescanReason reason)
        {
            return await RescanDeviceCore(listItem, preScanDelaySec, scanLengthSec, reason, async (tokenSource, setFoundDevice, setStopScanning) =>
            {
                if (listItem.Parent is ListItemDeviceViewModel parent)
                {
                    var subScan = parent.Device.GetDeviceFunction<ISubDeviceScan>();
                    if (subScan != null)
                    {
                        var disconnectAfterScan = false;
                        try
                        {
                            if (subScan.MustConnectBeforeScan())
                            {
                                subScan.Connect();
                                disconnectAfterScan = true;
                            }

                            var devices = await subScan.ScanDevicesAsync(tokenSource.Token);
                            var deviceArray = devices.Where(device =>
                                    device.ConnectionStrings[0].Value.Equals(listItem.Device.ConnectionStrings[0].Value))
                                .ToArray();
                            if (deviceArray.Length == 1)
                            {
                                setFoundDevice(new SubScanDevice(deviceArray[0]));
                                setStopScanning();
                                return true;
                            }

                            // Zero or several matches raise an exception, which RescanDeviceCore
                            // catches and reports in an error dialog without changing the list.
                            throw new Exception();
                        }
                        finally
                        {
                            if (disconnectAfterScan)
                            {
                                subScan.Disconnect();
                            }
                        }
                    }
                }

                return false;
            });
        }

        /// <summary>
        /// Applies a rescan result on the UI thread. With no device, the row is removed. A device
        /// whose factory type matches the row's class replaces the row's data in place. Otherwise a
        /// new row is created; it takes over the sidebar if the old row's model was showing and
        /// inherits the selection. Afterwards, other root rows with the same Ethernet MAC are
        /// removed and the list is re-sorted.
        /// </summary>
        private ListItemDeviceViewModel UpdateInnerItemsList(ListItemDeviceViewModel listItem, Device foundDevice)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return _uiContext.Dispatcher.Invoke(() => UpdateInnerItemsList(listItem, foundDevice));
            }

            // delete
            if (foundDevice == null)
            {
                InnerItems.Remove(listItem);
                ReorderItems();
                return listItem;
            }

            // if type equal replace the content
            if (_deviceViewModelFactory.CheckType(foundDevice) == listItem.GetType())
            {
                listItem.Device = foundDevice;
                listItem.RefreshExpandable();
            }
            else
            {
                var newItem = _deviceViewModelFactory.Create(foundDevice);
                newItem.SidebarViewModelCreator = CreateDetailsViewModel;

                if (listItem.IsSidebarViewModelCreated && SidebarViewModel == listItem.SidebarViewModel)
                {
                    SidebarViewModel = newItem.SidebarViewModel;
                }

                // The old row is deselected before the swap, so the removal handling in
                // OnSubItemsChanged finds no selection to carry over. The new row is then selected
                // explicitly.
                var isSelected = listItem.IsSelected;
                listItem.IsSelected = false;
                InnerItems.Replace(listItem, newItem);
                newItem.IsSelected = isSelected;

                listItem = newItem;
            }

            // remove other root entries with the same mac address
            if (InnerItems.Contains(listItem))
            {
                for (var i = 0; i < InnerItems.Count; i++)
                {
                    var func = (InnerItems[i] as ListItemDeviceViewModel)?.Device;
                    if (func != null && func != foundDevice &&
                        func as EthernetDevice != null && ((EthernetDevice)func).MAC == listItem.Mac)
                    {
                        InnerItems.RemoveAt(i--);
                    }
                }
            }


            ReorderItems();
            return listItem;
        }

        #endregion

        /// <summary>
        /// Full scan. It clears the selection, collapses and empties the tree, and increments
        /// _scanCount to abandon running rescans. It then streams results to OnDeviceScanned.
        /// Cancellation is only logged, and other failures are shown in a dialog. Scanning is reset
        /// and main-content focus requested however the scan ends.
        /// </summary>
        private async Task ScanDevicesAsync()
        {
            // Cleared first, so the sidebar no longer refers to rows that are about to be removed.
            SelectedItems.Clear(); // no more tree availible item selected
            ExpandCollapseAll(false);
            InnerItems.Clear();

            Scanning = true;

            _scanCount++;
            Logger.Info("Start Scan");

            try
            {
                await _deviceServicesManager.ScanListAsync(OnDeviceScanned, true, true);
            }
            catch (TaskCanceledException)
            {
                Logger.Info("Scan was cancelled!");
            }
            catch (Exception ex)
            {
                var exception = ex is AggregateException aggregateException ? aggregateException.Flatten().InnerException : ex;
                Logger.Error("Scan failed");
                Logger.Info(exception?.Message, exception);
                await DialogService.ShowMessageDialogAsync(exception?.Message, Resources.Suite_DeviceServicesView_ExceptionWhileScanning, DialogIcon.Error);
            }
            finally
            {
                Scanning = false;
                SetFocused = true;
            }
            
            Logger.Info("Finished scan!");
        }

        /// <summary>
        /// Called for each scanned device; processing is queued on the UI thread at Background
        /// priority. A root row with the same MAC and IP only receives the new device, and the
        /// sidebar is rebuilt if that row is part of a multiple selection. Otherwise a new row
        /// replaces any DHCP rows with the same MAC, and the first root row is selected when
        /// nothing is selected yet.
        /// </summary>
        private void OnDeviceScanned(Device scannedDevice)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
            {
                try
                {
                    // Any arriving result clears the scanning indicator, even while the scan is
                    // still running.
                    Scanning = false;
                    var vm = _deviceViewModelFactory.Create(scannedDevice);

                    // a known device only gets the new data
                    foreach (var existingItem in InnerItems.OfType<ListItemDeviceViewModel>())
                    {
                        if (existingItem.Device.IsSameMac(vm.Device) && existingItem.Device.IsSameIp(vm.Device))
                        {
                            existingItem.Device = scannedDevice;
                            if (SelectedItems.Count > 1 && SelectedItems.Contains(existingItem))
                            {
                                RefreshSidebar();
                            }

                            return;
                        }
                    }

                    vm.SidebarViewModelCreator = CreateDetailsViewModel;

                    // DHCP entries of the same device are replaced by the scanned device
                    foreach (var dhcpItem in InnerItems.OfType<ListItemDhcpViewModel>().Where(item => item.Device.IsSameMac(vm.Device)).ToArray())
                    {
                        InnerItems.Remove(dhcpItem);
                    }

                    InnerItems.Add(vm);
                    if (SelectedItems.Count == 0)
                    {
                        // InnerItems[0] is the first root in insertion order, which is not
                        // necessarily the row just added.
                        InnerItems[0].IsSelected = true;
                    }

                    ReorderItems();
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    Logger.Error($"Processing of scanned device '{scannedDevice.Name}' failed");
                    Logger.Info(ex.Message, ex);
                }
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Keeps _allDevices, _hiddenItems and the item event subscriptions in step with every
        /// change anywhere in the tree. Removed nodes and all their descendants leave the flat list
        /// and the hidden set, lose the property handler, and are disposed together with any
        /// sidebar model they created. Added nodes and their descendants are inserted as one
        /// contiguous block at the position their tree neighbours imply.
        /// </summary>
        protected override void OnSubItemsChanged(TreeItemCollection<ListItemViewModel> collection, NotifyCollectionChangedAction action, IList newNodes,
            int newStartingIndex, IList oldNodes, int oldStartingIndex)
        {
            base.OnSubItemsChanged(collection, action, newNodes, newStartingIndex, oldNodes, oldStartingIndex);

            if ((action == NotifyCollectionChangedAction.Add) ||
                (action == NotifyCollectionChangedAction.Remove) ||
                (action == NotifyCollectionChangedAction.Move) ||
                (action == NotifyCollectionChangedAction.Replace) ||
                (action == NotifyCollectionChangedAction.Reset))
            {
                ListItemViewModel selectedItem = null;

                if (oldNodes != null)
                {
                    foreach (var node in oldNodes.Cast<ListItemViewModel>())
                    {
                        foreach (var childNode in node.GetAllItems(null))
                        {
                            if (childNode.IsSelected)
                            {
                                childNode.IsSelected = false;
                                selectedItem = childNode;
                            }

                            _allDevices.Remove(childNode);
                            _hiddenItems.Remove(childNode);

                            childNode.PropertyChanged -= OnDevicePropertyChanged;

                            if (childNode.IsSidebarViewModelCreated)
                            {
                                childNode.SidebarViewModel.Dispose();
                            }

                            childNode.Dispose();
                        }
                    }
                }

                // Handles inserts. When a removed branch held the selection, as in a Replace, the
                // first new node is selected afterwards.
                if (newNodes != null && newNodes.Count > 0)
                {
                    // get index based on previous data
                    int index;
                    // The insert position comes from the tree. It is after the previous sibling's
                    // whole subtree, or else at the next sibling. Failing both, it is right after
                    // the parent's existing children, and otherwise at the end. Example: a parent
                    // at flat index 4 gains its first child; with collection.Count 1 and
                    // newNodes.Count 1, the index is 4 + 1 - 1 + 1 = 5.
                    var prevItem = ((ListItemViewModel)newNodes[0]).GetPrevItem();
                    var nextItem = ((ListItemViewModel)newNodes[0]).GetNextItem();

                    if (prevItem != null)
                    {
                        index = _allDevices.IndexOf(prevItem) + prevItem.GetAllItems(null).Count();
                    }
                    else if (nextItem != null)
                    {
                        index = _allDevices.IndexOf(nextItem);
                    }
                    else if (collection.Owner is ListItemViewModel parent)
                    {
                        index = _allDevices.IndexOf(parent) + collection.Count - newNodes.Count + 1;
                    }
                    else
                    {
                        index = _allDevices.Count;
                    }

                    foreach (var node in newNodes.Cast<ListItemViewModel>())
                    {
                        foreach (var childNode in node.GetAllItems(null))
                        {
                            // Each inserted node's hidden state is derived from its parent's
                            // expansion before the node enters the flat list.
                            RefreshHiddenItems(childNode.Parent as ListItemViewModel);

                            childNode.PropertyChanged += OnDevicePropertyChanged;

                            _allDevices.Insert(index++, childNode);
                        }
                    }

                    // select the new version of the selected device
                    if (selectedItem != null && oldNodes.Contains(selectedItem))
                    {
                        ((ListItemViewModel)newNodes[0]).IsSelected = true;
                    }
                }
            }
            else
            {
                throw new InvalidOperationException($"ScanTreeViewModel.InnerItems: invalid action '{action}'!!");
            }
        }

        /// <summary>
        /// Recomputes hidden state below item. Under an expanded item, each child becomes visible
        /// and is checked recursively. Under a collapsed one, all descendants are hidden. Example:
        /// collapsing A hides A1 and A1's children even when A1 is expanded. Expanding A again
        /// reveals A1, and because A1 is expanded, its children too.
        /// </summary>
        private void RefreshHiddenItems(ListItemViewModel item)
        {
            if (item == null)
            {
                return;
            }

            if (item.IsExpanded)
            {
                // expanded item: remove from hidden item list and
                // check sub items
                foreach (var child in item.Children)
                {
                    _hiddenItems.Remove(child);
                    RefreshHiddenItems(child);
                }
            }
            else
            {
                // collapsed item: add all items to hidden item list
                foreach (var node in item.Children.SelectMany(child => child.GetAllItems(null)))
                {
                    _hiddenItems.Add(node);
                }
            }
        }

        /// <summary>
        /// Handler on every node in the tree. IsExpanded recomputes the hidden set below the node
        /// and refreshes the filtered view. IsSelected mirrors the node into SelectedItems without
        /// duplicates. A rename of the only selected row refreshes DetailTitle.
        /// </summary>
        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var vm = (ListItemViewModel)sender;

            switch (args.PropertyName)
            {
                case "IsExpanded":
                    RefreshHiddenItems(vm);
                    _allDevicesView.Refresh();
                    break;

                case "IsSelected":
                    if (vm is ListItemDeviceViewModel deviceVm)
                    {
                        Logger.Info($"Selection Changed of device {deviceVm.DeviceName} (Is device null: {deviceVm.Device == null}");
                    }

                    if (vm.IsSelected)
                    {
                        if (!SelectedItems.Contains(vm))
                        {
                            SelectedItems.Add(vm);
                        }
                    }
                    else
                    {
                        SelectedItems.Remove(vm);
                    }

                    OnPropertyChanged(nameof(DetailTitle));
                    break;

                case "DeviceName":
                    if (vm.IsSelected && !IsMultipleSelected)
                    {
                        OnPropertyChanged(nameof(DetailTitle));
                    }
                    break;
            }
        }

        /// <summary>
        /// Each change queues a run that reads the selection as it is when the run executes. The
        /// run sends telemetry and rebuilds the sidebar only when the selection differs from the
        /// last snapshot, compared item by item in order.
        /// </summary>
        private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
            {
                var items = SelectedItems.ToArray();
                try
                {
                    // Every selected row is cast to a device row. A failure in the telemetry block
                    // is logged at debug level and does not stop the sidebar update.
                    var devices = items.Cast<ListItemDeviceViewModel>().Select(v => v.Device.Type);
                    // Take(1) yields a single DeviceType entry holding all selected types joined
                    // by commas, or no entry when nothing is selected. SelectionCount is added in
                    // both cases. Example: two rows of types X and Y give "X, Y" and "2".
                    var deviceTypes = devices.Take(1).ToDictionary(deviceType => "DeviceType", deviceType => string.Join(", ", devices));
                    deviceTypes.Add("SelectionCount", devices.Count().ToString());
                    _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.DeviceScanSelection, deviceTypes);
                }
                catch (Exception trackingException)
                {
                    Logger.Debug("TrackEvent failed", trackingException);
                }

                if (items.SequenceEqual(_lastSelectedItems))
                {
                    return;
                }

                _lastSelectedItems = items;

                RefreshSidebar();
            });
        }

        /// <summary>
        /// Several selected rows get a new combined sidebar model. One row uses its own sidebar
        /// model, and no selection clears the sidebar. Pane visibility is updated in a later
        /// dispatcher turn.
        /// </summary>
        private void RefreshSidebar()
        {
            if (SelectedItems?.Count > 1)
            {
                SidebarViewModel = CreateMultiDetailsViewModel(SelectedItems);
            }
            else
            {
                SidebarViewModel = SelectedItems?.FirstOrDefault()?.SidebarViewModel;
            }

            _uiContext.Dispatcher.InvokeAsync(SetSidebarAnimation);
        }

        /// <summary>
        /// The details pane is shown only while a sidebar model exists and reports itself valid.
        /// </summary>
        private void SetSidebarAnimation()
        {
            ShowDetails = SidebarViewModel?.IsValid ?? false;
        }

        /// <summary>
        /// Stops periodic updates and unsubscribes from the manager, the DHCP listener and the
        /// selection, then disposes all root rows. The DHCP unsubscription happens in a
        /// continuation. The disposing flag is not read, so the finalizer runs the same steps.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Logger.Info("Disposing");
            _periodicItemDeviceViewModelUpdateService?.Dispose();
            _systemInstances.DeviceServicesManager.PropertyChanged -= DeviceServicesManager_PropertyChanged;
            _deviceServicesManager.GetDhcpServiceAsync().ContinueWith(t => { if (t.Result != null) t.Result.Listener.DeviceDataReceived -= OnDhcpDeviceDataReceived; });
            SelectedItems.CollectionChanged -= SelectedItemsOnCollectionChanged;
            SelectedItems.Clear();

            foreach (var item in InnerItems)
            {
                item?.Dispose();
            }

            InnerItems.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Factory assigned to each row's SidebarViewModelCreator. It returns null when the built
        /// model reports itself invalid, which leaves the details pane hidden.
        /// </summary>
        internal SidebarBaseViewModel CreateDetailsViewModel(ListItemViewModel vm)
        {
            var result = new SidebarBaseViewModel(_systemInstances,
                DialogService, _updateManager, _projectManager, _codesysManager,
                AddDevicesToProjectAsync,
                new List<ListItemViewModel> { vm },
                RescanDevice);

            return result.IsValid ? result : null;
        }

        /// <summary>
        /// Builds one sidebar model for the whole selection. The items are copied into a new list,
        /// so later selection changes do not alter that list.
        /// </summary>
        private SidebarBaseViewModel CreateMultiDetailsViewModel(IEnumerable<ListItemViewModel> selectedItems)
        {
            var result = new SidebarBaseViewModel(_systemInstances,
                DialogService, _updateManager, _projectManager, _codesysManager,
                AddDevicesToProjectAsync,
                selectedItems.ToList(),
                RescanDevice);

            return result.IsValid ? result : null;
        }
    }
}
