/*
 * Builds and maintains the sidebar list of actions for one scanned device, driven by a
 * ListItemDeviceViewModel. The constructor stores the services, then assigns ActualDevice, whose
 * setter hooks the device's events and calls RefreshFunctionList to rebuild the entries on the UI
 * dispatcher. Which entries appear depends on the device type, its function names, typed function
 * lookups and a few device flags. Firmware and app download helpers from the list item are watched
 * so that a running download can switch the host to the matching sidebar page. Button actions and
 * child view models report telemetry through the two TrackAction overloads, and Dispose unhooks
 * every subscription made here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.Connection.Contract.Device;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.DeviceDescription;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Core.Managers;
using System.Diagnostics.CodeAnalysis;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using DialogButtons = Zallevia.DialogService.DialogButtons;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class MainDeviceFunctions : ListFunctionViewModel
    {
        #region AddToProject

        /// <summary>
        /// Initialized before the constructor body runs, so its Dispatcher is already available
        /// when the constructor's ActualDevice assignment triggers RefreshFunctionList; that method
        /// compares the calling thread against this dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// Telemetry is recorded before any check, so a click still counts even when no callback or
        /// device is present or a call is already running; the device is passed as a read-only list
        /// holding exactly one element.
        /// </summary>
        private async Task AddIDeviceToProjectActionAsync()
        {
            TrackAction("AddToProject");
            if (_addDevicesToProjectAsync != null && ActualDevice != null)
            {
                // While an earlier invocation is still awaiting the callback, further clicks
                // return here without calling it again.
                if (_multiInvocationBlock)
                {
                    return;
                }
                _multiInvocationBlock = true;
                try
                {
                    await _addDevicesToProjectAsync(new List<Device>() { ActualDevice }.AsReadOnly());
                }
                finally
                {
                    // Cleared in finally so that an exception from the callback still releases the
                    // guard; otherwise every later click would be ignored.
                    _multiInvocationBlock = false;
                }
            }
        }

        #endregion

        #region Fields
        /// <summary>
        /// Backing field of ActualDevice; only the setter attaches and detaches the device event
        /// handlers, so assign through the property.
        /// </summary>
        private Device _actualDevice;
        /// <summary>
        /// Host-supplied callback; when it is null the add-to-project entry is still shown for
        /// devices with a part number, but clicking it only records telemetry.
        /// </summary>
        private readonly Func<IReadOnlyCollection<Device>, Task> _addDevicesToProjectAsync;
        private readonly SystemInstancesBase _systemInstancesBase;
        private readonly IDialogService _dialogService;
        private readonly IUpdateManager _updateManager;
        private readonly IProjectManager _projectManager;
        private readonly ICodesysManager _codesysManager;
        private ListItemDeviceViewModel _listItem;
        private readonly RescanDeviceHandler _rescanHandler;

        /// <summary>
        /// Re-entry guard for AddIDeviceToProjectActionAsync, true only while its callback is being
        /// awaited.
        /// </summary>
        private bool _multiInvocationBlock;
        /// <summary>
        /// Child view models are kept in fields so CheckFirmwareDownload, CheckAppDownload and
        /// Dispose can reach them; each stays null while the device does not offer the matching
        /// function.
        /// </summary>
        private SidebarFirmwareListViewModel _sidebarFirmwareListViewModel;
        private SidebarAppCategoriesViewModel _sidebarAppsListViewModel;
        private BaseListItemFunctionViewModel _sidebarFirmwareTopologyViewModel;
        private SidebarDDListViewModel _sidebarDDListViewModel;
        /// <summary>
        /// Current helper snapshots from the list item; every element has a PropertyChanged handler
        /// attached until the next UpdateFirmwareDownloadHelpers or UpdateAppDownloadHelpers call
        /// or Dispose.
        /// </summary>
        private FirmwareDownloadHelper[] _firmwareDownloadHelpers;
        private AppDownloadHelper[] _appDownloadHelpers;
        private SidebarNetworkSettingsFunctionViewModel _networkSettingsFunctionVm;
        private SidebarDeviceNameSettingsViewModel _deviceNameSettingsVm;
        private SidebarFieldBusSettingsViewModel _fieldBusSettingsVm;
        private SidebarDiagnosisListViewModel _diagnosisFunctionVm;
        private SidebarDeviceInfoViewModel _sidebarDeviceInfoViewModel;
        private SupportListFunctionViewModel _supportListFunctionViewModel;
        private ToggleButtonFunctionViewModel _identifyToggleButtonFunctionViewModel;
        private SidebarLicenseListViewModel _licenseListViewModel;
        private SidebarRscLicenseCategoriesViewModel _rscLicenseListViewModel;
        private SidebarDeviceVersionInfoViewModel _sidebarDeviceVersionInfoViewModel;

        private static readonly Log Logger = new Log(typeof(MainDeviceFunctions));
        #endregion

        /// <summary>
        /// The order matters: services and the list item are stored first because the ActualDevice
        /// assignment immediately builds the function list from them, and the list item events are
        /// hooked only after that first build.
        /// </summary>
        public MainDeviceFunctions(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstancesBase, IDialogService dialogService, IUpdateManager updateManager, IProjectManager projectManager, ICodesysManager codesysManager, Func<IReadOnlyCollection<Device>, Task> addDevicesToProjectAsync, ListItemDeviceViewModel listItem, RescanDeviceHandler rescanHandler)
            : base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_ActionsActions, null)
        {
            // These must be set before ActualDevice is assigned, since AddFunctionsIpDevice passes
            // them into the child view models it creates.
            _systemInstancesBase = systemInstancesBase;
            _updateManager = updateManager;
            _projectManager = projectManager;
            _codesysManager = codesysManager;
            _dialogService = dialogService;
            _listItem = listItem;
            _rescanHandler = rescanHandler;
            _addDevicesToProjectAsync = addDevicesToProjectAsync;
            PreviousFunctionViewModel = previousFunctionViewModel;
            // Goes through the setter, which hooks the device and runs the first
            // RefreshFunctionList; at that point the helper arrays are still null, so its
            // CheckFirmwareDownload call does nothing yet.
            ActualDevice = _listItem.Device;

            InitialSelection = true;
            // Later Device changes replace ActualDevice, and IsSelected changes re-run the
            // download checks.
            _listItem.PropertyChanged += ListItemOnPropertyChanged;
            _listItem.FirmwareHelperCollectionChanged += ListItemOnFirmwareHelperCollectionChanged;
            _listItem.AppHelperCollectionChanged += ListItemOnAppHelperCollectionChanged;

            // Helpers that already exist are picked up now; otherwise the collection-changed
            // events subscribed above deliver them once the list item creates them.
            if (_listItem.FirmwareDownloadHelpersCreated)
            {
                UpdateFirmwareDownloadHelpers();
            }
            if (_listItem.AppDownloadHelpersCreated)
            {
                UpdateAppDownloadHelpers();
            }
        }

        /// <summary>
        /// Copies the identify function's CanExecute onto the toggle's IsEnabled; before the toggle
        /// exists it does nothing. The toggle first takes IsIdentifyPossible and is then
        /// overwritten here on every CanExecute change.
        /// </summary>
        private void OnCanExecuteChanged()
        {
            if (_identifyToggleButtonFunctionViewModel != null)
            {
                _identifyToggleButtonFunctionViewModel.IsEnabled = ActualDevice.DeviceIdentifyFunction.CanExecute;
            }
        }

        /// <summary>
        /// The reference to the current device
        /// </summary>
        public Device ActualDevice
        {
            get { return _actualDevice; }
            // Detaches handlers from the old device before replacing it, so events from a device
            // no longer shown cannot rebuild this list.
            private set
            {
                // Assigning the device already shown returns early, so no rebuild and no
                // PropertyChanged happen.
                if (Equals(value, _actualDevice))
                {
                    return;
                }

                // Setting null only detaches the old device; the existing entries stay because no
                // refresh runs.
                if(_actualDevice != null)
                {
                    _actualDevice.DeviceFunctionAdded -= OnDeviceFunctionAdded;
                    _actualDevice.DeviceIdentifyFunction?.Do(_ => _.CanExecuteChanged -= OnDeviceCanExecuteChanged);
                }

                _actualDevice = value;

                if(_actualDevice != null)
                {
                    _actualDevice.DeviceFunctionAdded += OnDeviceFunctionAdded;
                    // The list is rebuilt before the identify handler is attached, so the toggle
                    // already exists when OnCanExecuteChanged runs right after.
                    RefreshFunctionList();
                    _actualDevice.DeviceIdentifyFunction?.Do(_ =>
                    {
                        _.CanExecuteChanged += OnDeviceCanExecuteChanged;
                        OnCanExecuteChanged();
                    });
                }
                // Raised for every real change, including a change to null.
                OnPropertyChanged(nameof(ActualDevice));
            }
        }

        /// <summary>
        /// Detaches TrackAction from every child that was created, but calls Dispose only on the
        /// firmware, apps, topology, repository, network settings, RSC license and field bus
        /// children. The base Dispose runs last, whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(_sidebarDeviceInfoViewModel != null)
            {
                _sidebarDeviceInfoViewModel.ActionTriggered -= TrackAction;
            }
            if(_sidebarFirmwareListViewModel != null)
            {
                _sidebarFirmwareListViewModel.ActionTriggered -= TrackAction;
                _sidebarFirmwareListViewModel.Dispose();
            }
            if(_sidebarAppsListViewModel != null)
            {
                _sidebarAppsListViewModel.ActionTriggered -= TrackAction;
                _sidebarAppsListViewModel.Dispose();
            }
            if(_sidebarFirmwareTopologyViewModel != null)
            {
                _sidebarFirmwareTopologyViewModel.ActionTriggered -= TrackAction;
                _sidebarFirmwareTopologyViewModel.Dispose();
            }
            if(_sidebarDDListViewModel != null)
            {
                _sidebarDDListViewModel.ActionTriggered -= TrackAction;
                _sidebarDDListViewModel.Dispose();
            }
            if(_networkSettingsFunctionVm != null)
            {
                _networkSettingsFunctionVm.ActionTriggered -= TrackAction;
                _networkSettingsFunctionVm.Dispose();
            }
            if(_deviceNameSettingsVm != null)
            {
                _deviceNameSettingsVm.ActionTriggered -= TrackAction;
            }
            if(_diagnosisFunctionVm != null)
            {
                _diagnosisFunctionVm.ActionTriggered -= TrackAction;
            }
            if(_supportListFunctionViewModel != null)
            {
                _supportListFunctionViewModel.ActionTriggered -= TrackAction;
            }
            if(_licenseListViewModel != null)
            {
                _licenseListViewModel.ActionTriggered -= TrackAction;
            }
            if(_sidebarDeviceVersionInfoViewModel != null)
            {
                _sidebarDeviceVersionInfoViewModel.ActionTriggered -= TrackAction;
            }
            if(_rscLicenseListViewModel != null)
            {
                _rscLicenseListViewModel.ActionTriggered -= TrackAction;
                _rscLicenseListViewModel.Dispose();
            }
            if(_fieldBusSettingsVm != null)
            {
                _fieldBusSettingsVm.ActionTriggered -= TrackAction;
                _fieldBusSettingsVm.Dispose();
            }
            // Mirrors the setter's detach step so the device no longer refers back to this
            // instance through its events.
            if(_actualDevice != null)
            {
                _actualDevice.DeviceFunctionAdded -= OnDeviceFunctionAdded;
                _actualDevice.DeviceIdentifyFunction?.Do(_ => _.CanExecuteChanged -= OnDeviceCanExecuteChanged);
            }
            if(_listItem != null)
            {
                _listItem.PropertyChanged -= ListItemOnPropertyChanged;
                _listItem.FirmwareHelperCollectionChanged -= ListItemOnFirmwareHelperCollectionChanged;
                _listItem.AppHelperCollectionChanged -= ListItemOnAppHelperCollectionChanged;
                // Cleared after all three list item handlers are removed.
                _listItem = null;
            }
            if(_identifyToggleButtonFunctionViewModel != null)
            {
                _identifyToggleButtonFunctionViewModel.PropertyChanged -= IdentifyToggleButtonFunctionViewModelOnPropertyChanged;
            }
            if(_firmwareDownloadHelpers != null)
            {
                foreach(var firmwareDownloadHelper in _firmwareDownloadHelpers.Safe())
                {
                    firmwareDownloadHelper.PropertyChanged -= FirmwareDownloadHelper_PropertyChanged;
                }
            }
            if(_appDownloadHelpers != null)
            {
                foreach(var appDownloadHelper in _appDownloadHelpers.Safe())
                {
                    appDownloadHelper.PropertyChanged -= AppDownloadHelper_PropertyChanged;
                }
            }

            // Runs after every subscription made by this class has been removed.
            base.Dispose(disposing);
        }

        private void OnDeviceCanExecuteChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        #region eventhandling
        /// <summary>
        /// Only these two property names are handled; every other list item change is ignored.
        /// </summary>
        private void ListItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case nameof(ListItemDeviceViewModel.Device):
                    ActualDevice = _listItem.Device;
                    break;
                case nameof(ListItemDeviceViewModel.IsSelected):
                    CheckFirmwareDownload();
                    CheckAppDownload();
                    break;
            }
        }

        private void ListItemOnFirmwareHelperCollectionChanged(object sender, FirmwareDownloadHelperChangedEventArgs e)
        {
            UpdateFirmwareDownloadHelpers();
        }

        /// <summary>
        /// Reacts only when a helper starts downloading or transferring; its return to false is
        /// ignored. The cast holds because this handler is attached only to FirmwareDownloadHelper
        /// instances.
        /// </summary>
        private void FirmwareDownloadHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(FirmwareDownloadHelper.IsDownloadingOrTransferring) && ((FirmwareDownloadHelper)sender).IsDownloadingOrTransferring)
            {
                CheckFirmwareDownload();
            }
        }

        /// <summary>
        /// Detaches the old set before loading the new one, so a helper present in both sets keeps
        /// a single subscription and dropped helpers stop calling back.
        /// </summary>
        private void UpdateFirmwareDownloadHelpers()
        {
            foreach(var troubleshootDownloadHelper in _firmwareDownloadHelpers.Safe())
            {
                troubleshootDownloadHelper.PropertyChanged -= FirmwareDownloadHelper_PropertyChanged;
            }

            // The helper array is taken from the list item's task through ResultEx inside this
            // otherwise synchronous method.
            _firmwareDownloadHelpers = _listItem.GetFirmwareDownloadHelpersAsync().ResultEx();
            foreach(var downloadHelper in _firmwareDownloadHelpers.Safe())
            {
                downloadHelper.PropertyChanged += FirmwareDownloadHelper_PropertyChanged;
            }
            CheckFirmwareDownload();
        }

        /// <summary>
        /// Acts only while the list item is selected and both the firmware list view model and the
        /// helper array exist.
        /// </summary>
        private void CheckFirmwareDownload()
        {
            if(_listItem.IsSelected && _sidebarFirmwareListViewModel != null && _firmwareDownloadHelpers != null)
            {
                var currentFunctionViewMode = _functionHost.CurrentFunctionViewModel;
                // Opens the firmware list only when the host shows neither that list nor a
                // SidebarFirmwareItemViewModel. For example, with one helper transferring while
                // the device info page is shown, ActivateCommand runs; while a firmware item page
                // is shown, nothing happens.
                if(_firmwareDownloadHelpers.Any(fdh => fdh.IsDownloadingOrTransferring) &&
                   currentFunctionViewMode != _sidebarFirmwareListViewModel && !(currentFunctionViewMode is SidebarFirmwareItemViewModel))
                {
                    _sidebarFirmwareListViewModel.ActivateCommand.Execute(null);
                }
            }
        }

        private void ListItemOnAppHelperCollectionChanged(object sender, AppDownloadHelperChangedEventArgs e)
        {
            UpdateAppDownloadHelpers();
        }

        private void AppDownloadHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(AppDownloadHelper.IsDownloadingOrTransferring) && ((AppDownloadHelper)sender).IsDownloadingOrTransferring)
            {
                CheckAppDownload();
            }
        }

        /// <summary>
        /// Same pattern as UpdateFirmwareDownloadHelpers, applied to the app helpers and the apps
        /// page.
        /// </summary>
        private void UpdateAppDownloadHelpers()
        {
            foreach(var troubleshootDownloadHelper in _appDownloadHelpers.Safe())
            {
                troubleshootDownloadHelper.PropertyChanged -= AppDownloadHelper_PropertyChanged;
            }

            _appDownloadHelpers = _listItem.GetAppDownloadHelpersAsync().ResultEx();
            foreach(var downloadHelper in _appDownloadHelpers.Safe())
            {
                downloadHelper.PropertyChanged += AppDownloadHelper_PropertyChanged;
            }
            CheckAppDownload();
        }

        /// <summary>
        /// Same conditions as CheckFirmwareDownload, but checks the app helpers and skips
        /// activation while the apps list or a SidebarAppsItemViewModel is the host's current page.
        /// </summary>
        private void CheckAppDownload()
        {
            if(_listItem.IsSelected && _sidebarAppsListViewModel != null && _appDownloadHelpers != null)
            {
                var currentFunctionViewMode = _functionHost.CurrentFunctionViewModel;
                if(_appDownloadHelpers.Any(fdh => fdh.IsDownloadingOrTransferring) &&
                   currentFunctionViewMode != _sidebarAppsListViewModel && !(currentFunctionViewMode is SidebarAppsItemViewModel))
                {
                    _sidebarAppsListViewModel.ActivateCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Any newly reported device function triggers a full rebuild so its entry can appear.
        /// </summary>
        private void OnDeviceFunctionAdded(object sender, DeviceFunctionEventArgs e)
        {
            RefreshFunctionList();
        }
        #endregion

        #region creating functions
        /// <summary>
        /// When called from another thread, the method re-invokes itself through Dispatcher.Invoke,
        /// which blocks the caller until the rebuild has finished on the dispatcher thread.
        /// </summary>
        private void RefreshFunctionList()
        {
            if(!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(new Action(RefreshFunctionList));
                return;
            }

            // A DhcpDevice list is built only once. A refresh returns early while entries exist,
            // which also skips SetInitialSelection, the firmware check and SetContent.
            if(ActualDevice is DhcpDevice)
            {
                if(Items.Count > 0)
                {
                    return;
                }
                AddFunctionsDhcpDevice();
            }
            else
            {
                // An IP device's list is cleared and rebuilt on every refresh. Most children are
                // recreated each time, but the device info and support view models are reused and
                // refreshed.
                ClearItems();
                AddFunctionsIpDevice();
            }

            SetInitialSelection();
            CheckFirmwareDownload();

            // Hands this list back to the host as its content after every rebuild that reaches
            // this point.
            _functionHost.SetContent(this, false);
        }

        /// <summary>
        /// Adds only a DHCP network settings entry, and only when the device offers an
        /// IChangeCommunicationSettings function; otherwise the list stays empty, so the next
        /// refresh tries again.
        /// </summary>
        private void AddFunctionsDhcpDevice()
        {
            var chcs = ActualDevice.GetAllDeviceFunctions().OfType<IChangeCommunicationSettings>().FirstOrDefault();
            if(chcs != null)
            {
                AddItem(new SidebarDhcpNetworkSettingsFunctionViewModel(_functionHost, this, _systemInstancesBase, _dialogService, _listItem, _rescanHandler));
            }
        }

        /// <summary>
        /// The order of the AddItem calls is the order of the sidebar entries. Most entries are
        /// selected by exact function-name matches; the license entries come from typed function
        /// lookups, and the homepage, repository, support and project entries from device
        /// properties.
        /// </summary>
        private void AddFunctionsIpDevice()
        {
            // Null, empty or whitespace-only values count as missing; they gate the device info
            // entry here and the support and add-to-project entries at the end.
            var hasDeviceDescription = !string.IsNullOrWhiteSpace(ActualDevice.DeviceDescription);
            var hasPartnumber = !string.IsNullOrWhiteSpace(ActualDevice.PartNumber);

            if(hasDeviceDescription)
            {
                if(_sidebarDeviceInfoViewModel == null)
                {
                    _sidebarDeviceInfoViewModel = new SidebarDeviceInfoViewModel(_functionHost, this, _listItem, _dialogService, _rescanHandler, _systemInstancesBase);
                    _sidebarDeviceInfoViewModel.ActionTriggered += TrackAction;
                }
                else
                {
                    _sidebarDeviceInfoViewModel.RefreshValues(ActualDevice);
                }
                AddItem(_sidebarDeviceInfoViewModel);
            }

            // The names are collected once per build, and List.Contains compares them exactly,
            // including case.
            var deviceFunctions = ActualDevice.GetAllDeviceFunctions().Select(f => f.Name).ToList();

            // A new toggle is created on each rebuild; its checked state starts from
            // IsIdentifyRunning, and only IsChecked changes drive the identify action.
            if(deviceFunctions.Contains("Identify Device"))
            {
                _identifyToggleButtonFunctionViewModel = new ToggleButtonFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_ActionsIdentification, this, DeviceServiceAutomationIds.DeviceActionsIdentifyId);
                _identifyToggleButtonFunctionViewModel.IsChecked = ActualDevice.IsIdentifyRunning;
                _identifyToggleButtonFunctionViewModel.IsEnabled = ActualDevice.IsIdentifyPossible;
                _identifyToggleButtonFunctionViewModel.PropertyChanged += IdentifyToggleButtonFunctionViewModelOnPropertyChanged;
                AddItem(_identifyToggleButtonFunctionViewModel);
            }
            if(deviceFunctions.Contains("Reboot Device"))
            {
                AddItem(new ActionFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_ActionsReboot, RebootAction, this, DeviceServiceAutomationIds.DeviceActionsRebootId));
            }
            // The firmware list receives a list holding only this device's list item.
            if(deviceFunctions.Contains("Update Firmware"))
            {
                _sidebarFirmwareListViewModel = new SidebarFirmwareListViewModel(_functionHost, this, _systemInstancesBase, _dialogService, new Guid("d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1"), _rescanHandler, new List<ListItemDeviceViewModel>() { { _listItem } });
                _sidebarFirmwareListViewModel.ActionTriggered += TrackAction;
                AddItem(_sidebarFirmwareListViewModel);
            }
            if(deviceFunctions.Contains("Install App"))
            {
                _sidebarAppsListViewModel = new SidebarAppCategoriesViewModel(_functionHost, this, _systemInstancesBase, _dialogService, _rescanHandler, _listItem);
                _sidebarAppsListViewModel.ActionTriggered += TrackAction;
                AddItem(_sidebarAppsListViewModel);
            }
            if(deviceFunctions.Contains("Firmware Topology Update"))
            {
                _sidebarFirmwareTopologyViewModel = new SidebarFirmwareTopologyListViewModel(_functionHost, this, _systemInstancesBase, _dialogService, _rescanHandler, _listItem);
                _sidebarFirmwareTopologyViewModel.ActionTriggered += TrackAction;
                AddItem(_sidebarFirmwareTopologyViewModel);
            }
            // The license entries depend on the typed function lookup returning non-null, not on a
            // function name, and each addition is logged with the device name.
            if(ActualDevice.GetDeviceFunction<IWibuLicenseService>() != null)
            {
                Logger.Info("Adding license button for device " + ActualDevice.Name);
                _licenseListViewModel = new SidebarLicenseListViewModel(_functionHost, this, _systemInstancesBase, ActualDevice);
                _licenseListViewModel.ActionTriggered += TrackAction;
                AddItem(_licenseListViewModel);
            }
            if(ActualDevice.GetDeviceFunction<IRscLicenseHandlingFunction>() != null)
            {
                Logger.Info("Adding rsc license button for device " + ActualDevice.Name);
                _rscLicenseListViewModel = new SidebarRscLicenseCategoriesViewModel(_systemInstancesBase.Get<Zallevia.ToolSuite.Core.Services.ILicenseServiceWrapper>(), _functionHost, this, _systemInstancesBase, _dialogService, ActualDevice);
                _rscLicenseListViewModel.ActionTriggered += TrackAction;
                AddItem(_rscLicenseListViewModel);
            }
            // One function name gates three entries, each with its own capability flag. For
            // example, a device with IsNameChangePossible false but the other two flags true gets
            // network settings and field bus entries only.
            if(deviceFunctions.Contains("Network Settings"))
            {
                if(_actualDevice.IsNetworkChangePossible)
                {
                    _networkSettingsFunctionVm = new SidebarNetworkSettingsFunctionViewModel(_functionHost, this, _dialogService, _listItem, _rescanHandler);
                    _networkSettingsFunctionVm.ActionTriggered += TrackAction;
                    AddItem(_networkSettingsFunctionVm);
                }
                if(_actualDevice.IsNameChangePossible)
                {
                    _deviceNameSettingsVm = new SidebarDeviceNameSettingsViewModel(_functionHost, this, _dialogService, _listItem, _rescanHandler);
                    _deviceNameSettingsVm.ActionTriggered += TrackAction;
                    AddItem(_deviceNameSettingsVm);
                }
                if(_actualDevice.IsFieldBusChangePossible)
                {
                    _fieldBusSettingsVm = new SidebarFieldBusSettingsViewModel(_functionHost, this, _dialogService, _listItem, _rescanHandler);
                    _fieldBusSettingsVm.ActionTriggered += TrackAction;
                    AddItem(_fieldBusSettingsVm);
                }
            }
            if(deviceFunctions.Contains("Diagnose State"))
            {
                _diagnosisFunctionVm = new SidebarDiagnosisListViewModel(_functionHost, this, _systemInstancesBase, _dialogService, _actualDevice);
                _diagnosisFunctionVm.ActionTriggered += TrackAction;
                AddItem(_diagnosisFunctionVm);
            }
            if(deviceFunctions.Contains("Device Version"))
            {
                _sidebarDeviceVersionInfoViewModel = new SidebarDeviceVersionInfoViewModel(_functionHost, this, _listItem);
                _sidebarDeviceVersionInfoViewModel.ActionTriggered += TrackAction;
                AddItem(_sidebarDeviceVersionInfoViewModel);
            }
            if(ActualDevice.IsHomepageSupported)
            {
                AddItem(new ActionFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_DeviceHomepageFunction, ShowWebPage, this, DeviceServiceAutomationIds.DeviceActionsHomepageId));
            }

            // Requires a non-empty repository name, an identification that does not equal null,
            // and a repository returned by the manager; if any of these fails, the entry is left
            // out without a message.
            if(!string.IsNullOrEmpty(ActualDevice.DeviceRepositoryName))
            {
                if(!ActualDevice.DeviceIdentification.Equals(null))
                {
                    var repository = _systemInstancesBase.DeviceRepositoriesManager.GeRepository(ActualDevice.DeviceRepositoryName);
                    if(repository != null)
                    {
                        _sidebarDDListViewModel = new SidebarDDListViewModel(_functionHost, this, repository, _systemInstancesBase.Get<IDialogService>(), _listItem, string.Empty);
                        _sidebarDDListViewModel.ActionTriggered += TrackAction;
                        AddItem(_sidebarDDListViewModel);
                    }
                }
            }

            // Created once and then refreshed with the current part number; the name is passed as
            // a lambda so the support view model reads ActualDevice.Name when it needs it.
            if(hasPartnumber)
            {
                if(_supportListFunctionViewModel == null)
                {
                    _supportListFunctionViewModel = new SupportListFunctionViewModel(_functionHost, this, _systemInstancesBase, _dialogService, _updateManager, _projectManager, _codesysManager, new List<string>() { ActualDevice.PartNumber }, () => ActualDevice.Name, DeviceServiceAutomationIds.DeviceActionsSupportId);
                    _supportListFunctionViewModel.ActionTriggered += TrackAction;
                }
                else
                {
                    _supportListFunctionViewModel.RefreshPartnumberList(new List<string>() { ActualDevice.PartNumber });
                }
                AddItem(_supportListFunctionViewModel);
            }

            // Shown for every device with a part number, independent of whether the add-to-project
            // callback was supplied.
            if(hasPartnumber)
            {
                AddItem(new ActionFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_AddDeviceToProject, AddIDeviceToProjectAction, this, DeviceServiceAutomationIds.DeviceActionsAddToProjectId));
            }
        }

        /// <summary>
        /// Responds only to IsChecked; telemetry records the new state as "True" or "False" before
        /// the identify state on the list item is switched.
        /// </summary>
        private void IdentifyToggleButtonFunctionViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "IsChecked")
            {
                var toggleButtonFunctionViewModel = sender as ToggleButtonFunctionViewModel;
                if(toggleButtonFunctionViewModel != null)
                {
                    var telemetryProps = new Dictionary<string, string>
                    {
                        { "IsIdentifying", toggleButtonFunctionViewModel.IsChecked.ToString() }
                    };
                    // Uses its own telemetry event name, separate from the device action events
                    // sent by TrackAction.
                    _systemInstancesBase.TelemetryManager.TrackEvent(TelemetryNames.DeviceScanIdentify, telemetryProps);

                    if(toggleButtonFunctionViewModel.IsChecked)
                    {
                        StartIdentify();
                    }
                    else
                    {
                        StopIdentify();
                    }
                }
            }
        }

        #endregion

        #region actions
        /// <summary>
        /// Synchronous wrapper for the action entry; the returned task goes to
        /// ApplyExceptionHandler instead of being awaited.
        /// </summary>
        private void AddIDeviceToProjectAction()
        {
            AddIDeviceToProjectActionAsync().ApplyExceptionHandler();
        }

        private void RebootAction()
        {
            RebootActionAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Telemetry, the availability check and the confirmation all happen before the reboot; the
        /// function is read from the device at the start of the call.
        /// </summary>
        private async Task RebootActionAsync()
        {
            TrackAction("Reboot");

            var service = _actualDevice.RebootDeviceFunction;

            // When the function cannot execute, a warning is shown and the reboot is not
            // attempted.
            if(!service.CanExecute)
            {
                await _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_ActionIsNotAvailableWhileAFirmwareTransferIsActive, Resources.Suite_DeviceServicesView_ExecuteRebootRebootDevice, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            var deviceName = ActualDevice.Name;
            var result = await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_ExecuteRebootAcknowlegment, deviceName), Resources.Suite_DeviceServicesView_ExecuteRebootRebootDevice, DialogIcon.Question, DialogButtons.YesNo);
            // Only an explicit No cancels; any other dialog result goes on to the reboot.
            if(result == (int)DialogResult.No)
            {
                return;
            }

            // The progress dialog is disposed on both success and failure, and the catch below
            // shows only the innermost exception's message.
            try
            {
                using(var progress = new LazyProgressDialog(_dialogService))
                {
                    await progress.UpdateCaptionAsync(string.Format(Resources.Suite_DeviceServicesView_ExecuteRebootRebootingDevice, _actualDevice.Name));

                    await service.RebootDeviceAsync();
                    await progress.KeepVisibleFor(2000);
                }
            }
            catch(Exception ex)
            {
                // Walks to the innermost exception because wrapped exceptions, as tasks often
                // produce, tend to carry less specific messages.
                var lastExceptionMessage = GetLastException(ex).Message;
                var errTitle = Resources.Suite_DeviceServicesView_Error;
                await _dialogService.ShowMessageDialogAsync(lastExceptionMessage, errTitle, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// Only IPDevice instances open a page; for any other device type only the telemetry is
        /// recorded.
        /// </summary>
        private void ShowWebPage()
        {
            TrackAction("WebPage");

            try
            {
                var ipDevice = ActualDevice as IPDevice;
                if(ipDevice != null)
                {
                    // Starts the URL built from the IP address as a plain http address, which the
                    // shell hands to the registered browser.
                    Process.Start(string.Format("http://{0}", ipDevice.IpAddress));
                }
            }
            catch(Win32Exception ex)
            {
                // Only this one error code shows the no-browser dialog, but every Win32Exception
                // is logged.
                if(ex.ErrorCode == -2147467259)
                {
                    _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_NoDefaultBrowserFound, Resources.Suite_DeviceServicesView_NoDefaultBrowserFoundCaption, DialogIcon.Error, DialogButtons.Ok);
                }
                Logger.Error("(Win32Exception) Error while trying to open device homepage of device " + ActualDevice.Name + "\nMessage:\n" + ex.Message, ex);
            }
            catch(Exception ex)
            {
                var text = Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ErrorWhileOpenWebpage;
                _dialogService.ShowMessageDialogAsync(string.Format(text, ActualDevice.Name, ex.Message), Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_LicenseErrorOccurred, DialogIcon.Error, DialogButtons.Ok);
                Logger.Error("Error while trying to open device homepage of device " + ActualDevice.Name + "\nMessage:\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Identify state lives on the list item; the toggle only switches it, so other views of
        /// the same list item see the same value.
        /// </summary>
        private void StartIdentify()
        {
            _listItem.IdentifyEnabled = true;
        }

        private void StopIdentify()
        {
            _listItem.IdentifyEnabled = false;
        }

        /// <summary>
        /// Follows InnerException until the end of the chain; with an AggregateException wrapping
        /// an IOException wrapping a SocketException, it returns the SocketException, and an
        /// exception without an inner one is returned as it is.
        /// </summary>
        private Exception GetLastException(Exception ex)
        {
            Exception lastEx = ex;
            while(lastEx.InnerException != null)
            {
                lastEx = lastEx.InnerException;
            }
            return lastEx;
        }
        #endregion

        #region telemetry

        /// <summary>
        /// Sends one DeviceScanDeviceAction event whose only property, "Action", carries the given
        /// name.
        /// </summary>
        private void TrackAction(string actionName)
        {
            var telemetryProps = new Dictionary<string, string>
                {
                    { "Action", actionName }
                };
            _systemInstancesBase.TelemetryManager.TrackEvent(TelemetryNames.DeviceScanDeviceAction, telemetryProps);
        }

        /// <summary>
        /// Handler for ActionTriggered on the child view models. It maps the sender type to an
        /// action name, taking the first matching check because "is" also matches derived types,
        /// and reports any sender that matches none as "Unknown".
        /// </summary>
        private void TrackAction(object sender, EventArgs e)
        {
            string actionName;
            if(sender is SidebarDeviceInfoViewModel)
            {
                actionName = "DeviceDetails";
            }
            else if(sender is SidebarFirmwareListViewModel)
            {
                actionName = "Firmware";
            }
            else if(sender is SidebarNetworkSettingsFunctionViewModel)
            {
                actionName = "NetworkSettings";
            }
            else if(sender is SidebarDeviceNameSettingsViewModel)
            {
                actionName = "DeviceName";
            }
            else if(sender is SidebarFieldBusSettingsViewModel)
            {
                actionName = "FieldBus";
            }
            else if(sender is SidebarDiagnosisListViewModel)
            {
                actionName = "Diagnosis";
            }
            else if(sender is SupportListFunctionViewModel)
            {
                actionName = "Support";
            }
            else if(sender is SidebarLicenseListViewModel)
            {
                actionName = "License";
            }
            else if(sender is SidebarDDListViewModel)
            {
                actionName = "Repository";
            }
            else if(sender is SidebarDeviceVersionInfoViewModel)
            {
                actionName = "VersionInformation";
            }
            else if(sender is SidebarFirmwareTopologyListViewModel)
            {
                actionName = "FirmwareTopology";
            }
            else
            {
                actionName = "Unknown";
            }

            var telemetryProps = new Dictionary<string, string>
                {
                    { "Action", actionName }
                };
            _systemInstancesBase.TelemetryManager.TrackEvent(TelemetryNames.DeviceScanDeviceAction, telemetryProps);
        }
        #endregion
    }
}
