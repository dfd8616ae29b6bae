/*
 * Backs a device details panel for one scanned device. Assigning ActualDevice subscribes to the
 * device's function-added event and rebuilds FunctionList, a list of action buttons chosen by the
 * named functions the device reports. Selecting a button runs its command, which usually opens a
 * sub view model through SetFunctionViewModel and then clears the selection. Opened sub view
 * models form a stack, with this object as the root entry, and GoBack unwinds it one level or down
 * to a given entry. Dispose switches off a running identify and detaches from the device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.CustomControls.Avalon.Dialogs.PropertyGrid;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Events;
using Zallevia.DeviceServices.View.ViewModels.DocumentDownload;
using Zallevia.DeviceServices.View.ViewModels.FunctionViewModels;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ProductImages;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Jobs;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;
using log4net;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    /// <summary>
    /// Implements IFunctionViewModel itself, so it can act as the root page of its own navigation
    /// stack, with Title as its page title.
    /// </summary>
    public class DataGridDeviceDetailsViewModel : IBreadCrumbViewModel, System.ComponentModel.INotifyPropertyChanged, IFunctionViewModel, IDisposable
    {
        private readonly ILog _logger = LogManager.GetLogger("ScanDeviceDetails");
        private IDevice _actualDevice;
        private string _deviceName;
        private BitmapSource _deviceImage;
        private readonly IDialogService _dialogService;
        private readonly SystemInstancesBase _systemInstances;
        private bool _nameChangePossible;
        private bool _isIpSettingPossible;
        private IFunctionViewModel _functionViewModel;
        private bool _isFunctionViewModelVisible;
        /// <summary>
        /// Shared fallback image, used when no product image is found for the device type.
        /// </summary>
        private static readonly BitmapImage _missingImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/MissingImage.png"));
        /// <summary>
        /// Job identifier handed to each FirmwareListViewModel that the firmware button creates.
        /// </summary>
        private static readonly Guid FwDownloadJobGuid = new Guid("d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1");
        private string _deviceInfo;
        private ToggleButtonViewModel _identifyButton;
        private string _ipAddress;
        private string _deviceType;
        /// <summary>
        /// Stored without the "&lt; " prefix that the LastFunctionTitle getter adds.
        /// </summary>
        private string _lastFunctionTitle;
        private ButtonViewModel _selectedItem;
        private readonly IInfoApiHandler _dataApiHandler;
        private readonly IContentHandler _contentHandler;
        private readonly ILicenseHandler _licenseHandler;
        private bool _goForward;
        private readonly IJobStore _jobStore;
        private readonly Action<IDevice> _addDeviceToProject;
        private bool _isAdditionalCommandEnabled;
        private ICommand _additionalCommand;
        private string _additionalCommandToolTip;
        private readonly SuiteNotificationService _notificationService;
        private readonly RescanHandler _rescanHandler;
        /// <summary>
        /// List entry this panel belongs to; it is passed on to the network, name-change and
        /// firmware view models.
        /// </summary>
        private ListItemViewModel _listItemViewModel;

        /// <summary>
        /// Document download view model. It is created on the first refresh that builds a download
        /// button, and later refreshes point it at the current device instead of recreating it.
        /// </summary>
        private DocumentDownload.ListViewModel _supportViewModel;

        /// <summary>
        /// Only stores dependencies and builds commands; no device data is loaded until
        /// ActualDevice is set, which calls RefreshDevice. addDeviceToProject and rescanHandler may
        /// be null, and without addDeviceToProject the add-to-project command only clears the
        /// selection.
        /// </summary>
        public DataGridDeviceDetailsViewModel(IDialogService dialogService, SystemInstancesBase systemInstances, IInfoApiHandler dataApiHandler, IContentHandler contentHandler, IJobStore jobStore, ILicenseHandler licenseHandler, SuiteNotificationService notificationService, ListItemViewModel ownModel, Action<IDevice> addDeviceToProject = null, RescanHandler rescanHandler = null)
        {
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _rescanHandler = rescanHandler;
            _listItemViewModel = ownModel;
            _addDeviceToProject = addDeviceToProject;
            // Created before any device is assigned, because RefreshDevice locks on this
            // collection and searches it.
            FunctionList = new ObservableCollection<ButtonViewModel>();
            _dataApiHandler = dataApiHandler;
            _contentHandler = contentHandler;
            _jobStore = jobStore;
            _notificationService = notificationService;
            _licenseHandler = licenseHandler;
            IdentifyCommand = new ToggleCommand(StartIdentify, StopIdentify);
            RebootCommand = new RelayCommand(ExecuteReboot);
            FwDownloadCommand = new RelayCommand(ExecuteFwDownload);
            ShowDeviceInfoCommand = new RelayCommand(ShowDeviceInfo);
            ShowLicensesCommand = new RelayCommand(ShowLicenseList);
            BackCommand = new RelayCommand(GoBack);
            FunctionVmQueue = new Stack<IFunctionViewModel>();
            AddIDeviceToProject = new RelayCommand(AddIDeviceToProjectAction);
        }

        /// <summary>
        /// Captured when the instance is created, so construction needs a running WPF Application.
        /// Worker-thread code later uses it to post work to the UI thread.
        /// </summary>
        private readonly Dispatcher _dispatcher = Application.Current.Dispatcher;
        
        public ICommand AddIDeviceToProject { get; }

        /// <summary>
        /// Hands the current device to the injected callback when both exist. It then queues the
        /// clearing of SelectedItem on the dispatcher, so the clear runs after the setter that
        /// executed this command has returned, and the same button can be chosen again.
        /// </summary>
        private void AddIDeviceToProjectAction(object o1)
        {
            if (_addDeviceToProject != null && ActualDevice != null)
            {
                _addDeviceToProject(ActualDevice);
            }

            _dispatcher.InvokeAsync(() => { ButtonViewModel backupSelectedItem = null; SelectedItem = backupSelectedItem; });
        }

        public RelayCommand BackCommand { get; set; }
        /// <summary>
        /// RefreshDevice rebuilds this whenever it creates a new download button, and it finds the
        /// existing button by comparing against this instance.
        /// </summary>
        public RelayCommand ShowDeviceDocumentsCommand { get; set; }
        public RelayCommand ShowDeviceInfoCommand { get; set; }
        public RelayCommand ShowLicensesCommand { get; set; }

        public ChangeDeviceNameViewModel ChangeDeviceNameViewModel { get; set; }
        public NetworkPropertiesViewModel NetworkPropertiesViewModel { get; set; }
        public DeviceInfoViewModel DeviceInfoViewModel
        {
            get;
            private set;
        }

        public bool IsIpSettingPossible
        {
            get { return _isIpSettingPossible; }
            set
            {
                if (value == _isIpSettingPossible)
                {
                    return;
                }
                _isIpSettingPossible = value;
                OnPropertyChanged();
            }
        }

        public BitmapSource DeviceImage
        {
            get { return _deviceImage; }
            set
            {
                if (Equals(value, _deviceImage))
                {
                    return;
                }
                _deviceImage = value;
                OnPropertyChanged();
            }
        }

        public IDevice ActualDevice
        {
            get
            {
                return _actualDevice;
            }
            set
            {
                if (Equals(value, _actualDevice))
                {
                    return;
                }

                // Moves the DeviceFunctionAdded subscription from the old device to the new one,
                // so functions added later rebuild the button list. Devices that are not IDevice2
                // get no subscription.
                if (_actualDevice != null)
                {
                    var oldDevice = _actualDevice as IDevice2;
                    if (oldDevice != null)
                    {
                        oldDevice.DeviceFunctionAdded -= OnDeviceFunctionAdded;
                    }
                }
                
                _actualDevice = value;

                if(_actualDevice != null)
                { 
                    var newDevice = _actualDevice as IDevice2;
                    if (newDevice != null)
                    {
                        newDevice.DeviceFunctionAdded += OnDeviceFunctionAdded;
                    }
                    // Setting null skips the refresh, so the previous buttons and texts stay in
                    // place.
                    RefreshDevice();
                }
                OnPropertyChanged(nameof(ActualDevice));
            }
        }

        private void OnDeviceFunctionAdded(object sender, DeviceFunctionEventArgs e)
        {
            // The event may arrive on another thread. RefreshDevice changes FunctionList and bound
            // properties, so off the UI thread it runs synchronously through the dispatcher.
            if (!Application.Current.CheckAccess())
            {
                 Application.Current.Dispatcher.Invoke(() =>
                {
                    RefreshDevice();
                });
                return;
             }
            
             RefreshDevice();
        }

        /// <summary>
        /// Mirrors the additional command of the shown sub page. IsAdditionalCommandAvailable is
        /// derived from it, so both notifications are raised.
        /// </summary>
        public ICommand AdditionalCommand
        {
            get
            {
                return _additionalCommand;
            }
            set
            {
                if (_additionalCommand == value)
                {
                    return;
                }

                _additionalCommand = value;
                OnPropertyChanged(nameof(AdditionalCommand));
                OnPropertyChanged(nameof(IsAdditionalCommandAvailable));
            }
        }
        
        public bool IsAdditionalCommandAvailable
        {
            get
            {
                return _additionalCommand != null;
            }
        }

  public bool IsAdditionalCommandEnabled
        {
            get
            {
                return _isAdditionalCommandEnabled;
            }
            set
            {
                if (_isAdditionalCommandEnabled == value)
                {
                    return;
                }

                _isAdditionalCommandEnabled = value;
                OnPropertyChanged(nameof(IsAdditionalCommandEnabled));
            }
        }

        public string AdditionalCommandToolTip
        {
            get
            {
                return _additionalCommandToolTip;
            }

            set
            {
                if (_additionalCommandToolTip == value)
                {
                    return;
                }

                _additionalCommandToolTip = value;
                OnPropertyChanged(nameof(AdditionalCommandToolTip));
            }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (value == _deviceName)
                {
                    return;
                }
                _deviceName = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<ButtonViewModel> FunctionList { get; }

        /// <summary>
        /// On the finalizer path Dispose(false) returns at once, so commands and the device
        /// subscription are released only through Dispose().
        /// </summary>
        ~DataGridDeviceDetailsViewModel()
        {
            Dispose(false);
        }
        
        /// <summary>
        /// Subscribed to the shown IHaveAdditionalCommand page, so its tooltip changes reach the
        /// bound property.
        /// </summary>
        private void SetToolTip(object sender, ToolTipChangedEventArgs args)
        {
            AdditionalCommandToolTip = args.ToolTip;
        }
        
        /// <summary>
        /// Shows the details page and then clears SelectedItem. The SelectedItem setter only
        /// executes a command when its value changes, so without the reset a second click on the
        /// same button would do nothing.
        /// </summary>
        private void ShowDeviceInfo(object obj)
        {
	        SetFunctionViewModel(DeviceInfoViewModel);
	        SelectedItem = null;
        }

        /// <summary>
        /// Creates a new license list on each call and shows it before Initialize finishes, so the
        /// page appears while it loads. SelectedItem is cleared only after that await. Because the
        /// method is async void, the command caller cannot observe its completion or failure.
        /// </summary>
        private async void ShowLicenseList(object obj)
        {
            var licenseVM = new LicenseListViewModel(this, _dialogService, _licenseHandler, _actualDevice);
            SetFunctionViewModel(licenseVM);
            await licenseVM.Initialize();
            SelectedItem = null;
        }

        public ToggleButtonViewModel IdentifyButton
        {
            get { return _identifyButton; }
            set
            {
                if (Equals(value, _identifyButton))
                {
                    return;
                }
                _identifyButton = value;
                // CanIdentify is derived from this field, so its notification is raised together
                // with the property's own.
                OnPropertyChanged(nameof(CanIdentify));
                OnPropertyChanged(nameof(IdentifyButton));
            }
        }

        public string DeviceType
        {
            get { return _deviceType; }
            set
            {
                if (value == _deviceType)
                {
                    return;
                }
                _deviceType = value;
                OnPropertyChanged();
            }
        }

        public ButtonViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Equals(value, _selectedItem))
                {
                    return;
                }
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                // Executing the chosen button's command here turns a list selection into an
                // action. Commands set this back to null when they finish, and the ?. skips
                // execution for that null.
                _selectedItem?.Command.Execute(null);
            }
        }

        public bool CanIdentify => _identifyButton != null;

        private void RefreshDevice()
        {
            // Rebuilds the whole button list under a lock on FunctionList. It is reached from the
            // ActualDevice setter, and from OnDeviceFunctionAdded on the UI thread.
            lock (FunctionList)
            {
                // Reads the named values in one call. The same dictionary is later handed to the
                // network and name-change view models.
                var dict = _actualDevice.Unpack("eth0", "Subnetmask", "Gateway", "DNS", "IpAddressConfigPossibility", "IsPwdRequired", "DHCP", "ProtocolName", "DeviceName", "DeviceDescription", "DeviceType", "ProductKey");
                DeviceName = _actualDevice.Name;

                string protocolName;
                if (dict.TryGetValue("ProtocolName", out protocolName))
                {
                    // ProtocolName may hold several comma-separated names, and only the first one
                    // decides. For "TaltetoMulticast,Other" the first entry matches, so name
                    // change becomes possible.
                    var keAvalaibleProtocol = dict["ProtocolName"].Split(',').FirstOrDefault();
                    _logger.Info($"{DeviceName} refreshed! Used protocol: {protocolName}");
                    if (keAvalaibleProtocol != null)
                    {
                        if (keAvalaibleProtocol == "TaltetoMulticast" || keAvalaibleProtocol == "ZalleviaGenericMulticast")
                        {
                            _logger.Info($"NameChangePossible");
                            // This is the only place the flag is set, and only to true, so a
                            // device that once qualified keeps it across later refreshes.
                            NameChangePossible = true;
                        }
                    }
                }

                var functions = _actualDevice.GetAllDeviceFunctions();

                // The license, download and add-to-project buttons are taken out of the list
                // before Clear and added back later, so existing instances survive the rebuild. A
                // new license button is made only when none exists and the device offers
                // IWibuLicenseService; an existing one is kept without checking again.
                var licenseButton = FunctionList.FirstOrDefault(o => o.Command == ShowLicensesCommand);
                if (licenseButton != null)
                {
                    FunctionList.Remove(licenseButton);
                }
                else if (_actualDevice.GetDeviceFunction<IWibuLicenseService>() != null)
                {
                    licenseButton = new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_Licenses, ShowLicensesCommand, DeviceServiceAutomationIds.DeviceActionsLicensingId);
                }
                
                // An existing download button is reused, and the support view model is then not
                // refreshed. Otherwise the support view model is created once or pointed at the
                // current device, and a new command and button are built.
                var downloadButton = FunctionList.FirstOrDefault(o => o.Command == ShowDeviceDocumentsCommand);
                if (downloadButton != null)
                {
                    FunctionList.Remove(downloadButton);
                }
                else
                {
                    if (_supportViewModel == null)
                    {
                        _supportViewModel = new DocumentDownload.ListViewModel(this, _actualDevice, _dataApiHandler, _contentHandler, _dialogService, _jobStore, _notificationService);
                        _supportViewModel.Initialize();
                    }
                    else
                    {
                        _supportViewModel.RefreshDevices(_actualDevice);
                    }
                    ShowDeviceDocumentsCommand = new RelayCommand((o) => { SetFunctionViewModel(_supportViewModel); SelectedItem = null; });
                    downloadButton = new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsDownloads, ShowDeviceDocumentsCommand, DeviceServiceAutomationIds.DeviceActionsSupportId);
                }

                var addToProjectButton = FunctionList.FirstOrDefault(o => o.Command == AddIDeviceToProject);
                if (addToProjectButton != null)
                {
                    FunctionList.Remove(addToProjectButton);
                }
                else
                {
                    addToProjectButton = new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_AddDeviceToProject, AddIDeviceToProject, DeviceServiceAutomationIds.DeviceActionsAddToProjectId);
                }

                // From here the list is rebuilt from scratch. IsIpSettingPossible is reset and
                // turned back on only when Network Settings is present.
                FunctionList.Clear();
                
                IsIpSettingPossible = false;

                // Buttons are added by exact function-name matches, in a fixed order: identify,
                // network, device name, firmware, reboot, then downloads.
                if (functions.FirstOrDefault(o => o.Name=="Identify Device")!=null)
                {
                    // The toggle state comes from the IsIdentifyRunning parameter of the first
                    // connection string, compared case-insensitively. "True" checks it; a missing
                    // key yields a default pair with a null value, which leaves it unchecked.
                    var isidentifyRunning = _actualDevice.ConnectionStrings.FirstOrDefault().Parameters.FirstOrDefault(pair => pair.Key.Equals("IsIdentifyRunning")).Value;

                    IdentifyCommand.IsChecked = isidentifyRunning?.ToLower().Equals("true") ?? false;

                    FunctionList.Add((IdentifyButton = new ToggleButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsIdentification, IdentifyCommand, DeviceServiceAutomationIds.DeviceActionsIdentifyId)));
                }

                if (functions.FirstOrDefault(o => o.Name == "Network Settings") != null)
                {
                    // A new network view model is built on every refresh from the fresh
                    // dictionary. The device name page is added only when the protocol check above
                    // allowed it.
                    NetworkPropertiesViewModel = new NetworkPropertiesViewModel(_actualDevice, _listItemViewModel, _dialogService, this, dict, _rescanHandler);
                    FunctionList.Add(new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsNetworkSettings, new RelayCommand(o => { SetFunctionViewModel(NetworkPropertiesViewModel); SelectedItem = null; }), DeviceServiceAutomationIds.DeviceActionsNetworkId));

                    if (NameChangePossible)
                    {
                        ChangeDeviceNameViewModel = new ChangeDeviceNameViewModel(_actualDevice, _listItemViewModel, _dialogService, this, dict, _rescanHandler);
                        FunctionList.Add(new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsDeviceName, new RelayCommand(o => { SetFunctionViewModel(ChangeDeviceNameViewModel); SelectedItem = null; }), DeviceServiceAutomationIds.DeviceActionsNameId));
                    }
                    IsIpSettingPossible = true;
                }

                if (functions.FirstOrDefault(o => o.Name == "Update Firmware") != null)
                {
                    // Each click builds a fresh FirmwareListViewModel and shows it, and clears the
                    // selection only after Initialize completes.
                    FunctionList.Add(new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsFirmware, new RelayCommand(async (o) =>
                        {
                            var fwListviewModel = new FirmwareListViewModel(_systemInstances, this, _dataApiHandler, _contentHandler, _actualDevice, _dialogService, _jobStore, FwDownloadJobGuid, _listItemViewModel, _rescanHandler);
                            SetFunctionViewModel(fwListviewModel);
                            await fwListviewModel.Initialize();
                            SelectedItem = null;
                        }),
                        DeviceServiceAutomationIds.DeviceActionsFirmwareId));
                }

                if (functions.FirstOrDefault(o => o.Name == "Reboot Device") != null)
                    FunctionList.Add(new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsReboot, RebootCommand, DeviceServiceAutomationIds.DeviceActionsRebootId));

                FunctionList.Add(downloadButton);
                
                // The license button goes right after an entry named "Update Firmware" if one is
                // found, and otherwise directly before the download button. Example: with
                // [Identify, Reboot, Downloads], IndexOf gives 2, so the result is [Identify,
                // Reboot, Licenses, Downloads].
                if (licenseButton != null)
                {
                    var firmwareVM = FunctionList.FirstOrDefault(vm => vm.Name.Equals("Update Firmware"));
                    if (firmwareVM != null)
                    {
                        // IndexOf + 1 can equal Count, which Insert accepts as an append; Math.Min
                        // keeps the index within that range.
                        FunctionList.Insert(Math.Min(FunctionList.IndexOf(firmwareVM) + 1, FunctionList.Count), licenseButton);
                    }
                    else
                    {
                        FunctionList.Insert(FunctionList.IndexOf(downloadButton), licenseButton);
                    }
                }

                DeviceParamHelper.InvokeIfValueExists(dict, "DeviceDescription", s => _deviceInfo = s);
                DeviceParamHelper.InvokeIfValueExists(dict, "Address", s => IpAddress = s);
                DeviceParamHelper.InvokeIfValueExists(dict, "DeviceType", s => DeviceType = s);
                // The product image is looked up by the DeviceType value and replaced by the
                // shared missing image when the lookup returns null. The check below covers the
                // case where DeviceImage is still null after this step.
                DeviceParamHelper.InvokeIfValueExists(dict, "DeviceType", s => DeviceImage = ProductImageRepository.GetProductImageByIdentcode(s) ?? _missingImage);
                if (DeviceImage == null)
                {
                    DeviceImage = _missingImage;
                }

                // The details view model is created once. Later refreshes update the same instance
                // with the current description and the newly built network and name-change view
                // models.
                if (DeviceInfoViewModel == null)
                {
                    DeviceInfoViewModel = new DeviceInfoViewModel(_deviceInfo, ChangeDeviceNameViewModel, NetworkPropertiesViewModel, this);
                }
                else
                {
                    DeviceInfoViewModel.UpdateInfo(_deviceInfo, ChangeDeviceNameViewModel, NetworkPropertiesViewModel);
                }

                NetworkPropertiesViewModel?.UpdateDeviceDescription(_actualDevice, dict, false);
                ChangeDeviceNameViewModel?.UpdateDeviceDescription(_actualDevice, dict, false);

                // Add DeviceInfoButton first
                if (FunctionList.All(o => o.Command != ShowDeviceInfoCommand))
                    FunctionList.Insert(0, new ButtonViewModel(Properties.Resources.Suite_DeviceServicesView_ActionsDeviceDetails, ShowDeviceInfoCommand, DeviceServiceAutomationIds.DeviceActionsDeviceInfoId));

                // Add-to-project is always the last button. For a device with every function the
                // list reads: details, identify, network, name, firmware, reboot, downloads, add
                // to project, with licenses placed as described above.
                FunctionList.Add(addToProjectButton);
            }
        }

        public bool NameChangePossible
        { 
            get { return _nameChangePossible; }
            set
            {
                if (value == _nameChangePossible)
                {
                    return;
                }
                _nameChangePossible = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// The getter adds "&lt; " for use as back text. The setter compares against the unprefixed
        /// value, so setting the same title twice raises no notification.
        /// </summary>
        public string LastFunctionTitle
        {
            get { return "< " + _lastFunctionTitle; }
            set
            {
                if (value == _lastFunctionTitle)
                {
                    return;
                }
                _lastFunctionTitle = value;
                OnPropertyChanged();
            }
        }

         /// <summary>
         /// Holds the pages hidden by forward navigation, most recent on top. The first entry
         /// pushed is this object itself, because FunctionViewModel falls back to it.
         /// </summary>
         private Stack<IFunctionViewModel> FunctionVmQueue { get; }

        /// <summary>
        /// Hides the current page, pushes it and takes its title as the back label, then shows
        /// viewModel. The FunctionViewModel getter never returns null, so the first call pushes
        /// this root object with its own Title. Example: from the root, opening details leaves the
        /// stack as [root] with the back label built from the root's Title.
        /// </summary>
        public void SetFunctionViewModel(IFunctionViewModel viewModel)
        {
            GoForward = true;
            if(FunctionViewModel != null)
            {
                LastFunctionTitle = FunctionViewModel.Title;
                FunctionVmQueue.Push(FunctionViewModel);
                FunctionViewModel.IsVisible = false;

                var functionViewModelWithAdditionalCommand = viewModel as IHaveAdditionalCommand;

                if (functionViewModelWithAdditionalCommand != null)
	            {
		            functionViewModelWithAdditionalCommand.AdditionalCommandToolTipChanged -= SetToolTip;
		            functionViewModelWithAdditionalCommand.AdditionalCommandEnabledChanged -= AdditionalCommandEnabledChanged;
		        }
            }
            else
            {
                LastFunctionTitle = Properties.Resources.Suite_DeviceServicesView_ActionsActions;
            }
            
	        FunctionViewModel = viewModel;

            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = true;

				var functionViewModelWithAdditionalCommand = viewModel as IHaveAdditionalCommand;

                // An IHaveAdditionalCommand page supplies the extra command, its tooltip and its
                // enabled state, and this object follows later changes through the two events. For
                // any other page AdditionalCommand is cleared, which also turns
                // IsAdditionalCommandAvailable false.
                if (functionViewModelWithAdditionalCommand != null)
                {
	                AdditionalCommand = functionViewModelWithAdditionalCommand.AdditionalCommand;
		            AdditionalCommandToolTip = functionViewModelWithAdditionalCommand.ToolTip;
		            IsAdditionalCommandEnabled = functionViewModelWithAdditionalCommand.Enabled;
		            functionViewModelWithAdditionalCommand.AdditionalCommandToolTipChanged += SetToolTip;
		            functionViewModelWithAdditionalCommand.AdditionalCommandEnabledChanged += AdditionalCommandEnabledChanged;
		        }
			    else
		        {
			        AdditionalCommand = null;
		        }
            }

            IsFunctionViewModelVisible = true;

            SetViewModelExecuted?.Invoke(this, EventArgs.Empty);
        }

        private void AdditionalCommandEnabledChanged(object sender, EnabledChangedEventArgs e)
        {
            IsAdditionalCommandEnabled = e.Enabled;
        }

        /// <summary>
        /// With null or the current page, steps back one level. With another page, pops until that
        /// page is found and shows it, or empties the stack if it is absent. Example: root pushed,
        /// then A, current B. GoBack(null) shows A and leaves [root]; GoBack(root) pops A and root
        /// and shows root with an empty stack.
        /// </summary>
        public void GoBack(object viewModel)
        {
            GoForward = false;

            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = false;
            }

            if (FunctionViewModel == viewModel || viewModel == null)
            {
                if (FunctionVmQueue.Count != 0)
                {
                    var newVm = FunctionVmQueue.Pop();
                    FunctionViewModel = newVm;
                }
                else
                {
                    // Setting null makes the getter return this root object, which the visibility
                    // step below shows again.
                    IsFunctionViewModelVisible = false;
                    FunctionViewModel = null;
                }
            }
            else
            {
                if (FunctionVmQueue.Count != 0)
                {
                    var popedVM = FunctionVmQueue.Pop();
                    while (FunctionVmQueue.Count > 0 && popedVM != viewModel)
                    {
                        popedVM = FunctionVmQueue.Pop();
                    }

                    if (popedVM == viewModel)
                    {
                        FunctionViewModel = popedVM;
                    }
                    else
                    {
                        IsFunctionViewModelVisible = false;
                        FunctionViewModel = null;
                    }
                }
                else
                {
                    IsFunctionViewModelVisible = false;
                    FunctionViewModel = null;
                }
            }

            // The back label now names the page that a further GoBack would reveal. With an empty
            // stack the sub page area is hidden.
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
            
            if (FunctionViewModel != null)
            {
                FunctionViewModel.IsVisible = true;
            }

            GoBackExecuted?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler GoBackExecuted;
        public event EventHandler SetViewModelExecuted;


  
        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                if (Equals(value, _ipAddress))
                {
                    return;
                }
                _ipAddress = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set on every forward navigation, and cleared when GoBack leaves the stack empty.
        /// </summary>
        public bool IsFunctionViewModelVisible
        {
            get { return _isFunctionViewModelVisible; }
            set
            {
                if (value == _isFunctionViewModelVisible)
                {
                    return;
                }
                _isFunctionViewModelVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Never null for readers: an unset field yields this object, so callers always receive a
        /// page, the root one at the start.
        /// </summary>
        public IFunctionViewModel FunctionViewModel
        {
            get
            {
                return _functionViewModel ?? this;
            }
            set
            {
                if (Equals(value, _functionViewModel))
                {
                    return;
                }
                _functionViewModel = value;
                OnPropertyChanged();
            }
        }


        private void StartIdentify(object o)
        {
            IdentifyDevice(true);
        }

        private void StopIdentify(object o)
        {
            IdentifyDevice(false);
        }

        private void IdentifyDevice(bool on)
        {
            // Runs on a pool thread and waits up to 5000 ms for the device. Task.Wait returns on
            // timeout without throwing, while failures arrive wrapped in an AggregateException, so
            // the innermost message is shown. On failure the error dialog is posted to the UI
            // thread and the toggle is unchecked.
            Task.Run(() =>
            {
                try
                {
                    var helloDevice = _actualDevice.GetDeviceFunction<ISayHelloDevice>();
                    if (on)
                        helloDevice.SayHelloOnAsync().Wait(5000);
                    else
                        helloDevice.SayHelloOffAsync().Wait(5000);
                }
                catch (Exception ex)
                {
                    _dispatcher.InvokeAsync(() => _dialogService.ShowMessageDialogAsync(GetLastException(ex).Message, Properties.Resources.Suite_DeviceServicesView_Error, DialogIcon.Error, DialogButtons.Ok).WaitEx());
                    IdentifyCommand.IsChecked = false;
                }
            });
        }

        /// <summary>
        /// Follows InnerException to the end of the chain, so a wrapped failure reports its root
        /// message. An exception without an inner one is returned as it is.
        /// </summary>
        private Exception GetLastException(Exception ex)
        {
            var currentException = ex;
            while (currentException.InnerException != null)
            {
                currentException = currentException.InnerException;
            }
            return currentException;
        }
        
        
        /// <summary>
        /// Asks for Yes/No confirmation first, and No clears the selection and stops. Otherwise a
        /// progress dialog shows the caption, RebootDeviceAsync runs, and KeepVisibleFor(2000) is
        /// awaited before the dialog is disposed. Errors are reported with the innermost message,
        /// and the selection is cleared in every case.
        /// </summary>
        private async void ExecuteReboot(object o)
        {
            var dialogResult = await _dialogService.ShowMessageDialogAsync(string.Format(Properties.Resources.Suite_DeviceServicesView_ExecuteRebootAcknowlegment, ActualDevice.Name), Properties.Resources.Suite_DeviceServicesView_ExecuteRebootRebootDevice, DialogIcon.Question, DialogButtons.YesNo);

            if (dialogResult == DialogResult.NO)
            {
                SelectedItem = null;
                return;
            }
            var rebootService = _actualDevice.GetDeviceFunction<IRebootDevice>();
            try
            {
                using (var progress = new LazyProgressDialog(_dialogService))
                {
		            await progress.UpdateCaptionAsync(string.Format(Properties.Resources.Suite_DeviceServicesView_ExecuteRebootRebootingDevice, _actualDevice.Name));
		            await rebootService.RebootDeviceAsync();
		            await progress.KeepVisibleFor(2000);
                }
            }
            catch (Exception ex)
            {
	            await _dialogService.ShowMessageDialogAsync(GetLastException(ex).Message, Properties.Resources.Suite_DeviceServicesView_Error, DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
	            SelectedItem = null;
            }
        }

        private void ExecuteFwDownload(object o)
        {
            
        }
        
       
        /// <summary>
        /// One instance shared by every identify toggle button the refresh creates, so its
        /// IsChecked state carries across rebuilds; Dispose also reads it.
        /// </summary>
        private ToggleCommand IdentifyCommand { get; }
        private RelayCommand RebootCommand { get; }
        private RelayCommand FwDownloadCommand { get; }
        

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is given.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clears the button list before releasing the commands and the device subscription.
        /// SuppressFinalize then skips the finalizer, whose Dispose(false) does nothing.
        /// </summary>
        public void Dispose()
        {
            FunctionList.Clear();
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does work. It switches off a running identify on the device,
        /// disposes the commands and detaches from DeviceFunctionAdded.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
           
            if (IdentifyCommand.IsChecked)
            {
                IdentifyDevice(false);
            }
            IdentifyCommand?.Dispose();
            RebootCommand?.Dispose();
            FwDownloadCommand?.Dispose();
            var device = _actualDevice as IDevice2;
            if (device != null)
            {
                device.DeviceFunctionAdded -= OnDeviceFunctionAdded;
            }
        }

        /// <summary>
        /// Root page title. It becomes the back label when the first sub page is opened.
        /// </summary>
        public string Title { get; } = Properties.Resources.Suite_DeviceServicesView_ActionsActions;
        public bool IsVisible { get; set; }
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// Navigation direction flag: SetFunctionViewModel sets it to true and GoBack sets it to
        /// false.
        /// </summary>
        public bool GoForward
        {
            get { return _goForward; }
            set
            {
                if (value == _goForward)
                {
                    return;
                }
                _goForward = value;
                OnPropertyChanged();
            }
        }
    }
}
