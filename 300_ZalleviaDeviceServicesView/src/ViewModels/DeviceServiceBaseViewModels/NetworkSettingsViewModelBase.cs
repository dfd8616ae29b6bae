/*
 * Holds editable copies of an IP device's network settings (address, subnet mask, DNS, gateway,
 * DHCP flag, name) for a settings view and exposes derived validity, tooltip and CanApply values
 * for binding. The constructor wraps the device and copies its values into the New* properties
 * through SetProperties; each address setter then raises notifications for the values that depend
 * on it. The Device setter moves a CanExecuteChanged subscription from the old device's update
 * function to the new one, so ActivateCommand is re-evaluated on the UI thread. The update methods
 * hand the edited values to a workflow that calls back into RequestPasswordAsync and RescanAsync,
 * which subclasses can override; ApplyAsync is left to subclasses.
 */
using Zallevia.ComponentData.Contract.PlugInOut;
using Zallevia.Connection.Contract.Authentification;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.Theme.Infrastructure;
using System;
using System.Net;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.DeviceServiceBaseViewModels
{
    public abstract class NetworkSettingsViewModelBase : BaseListItemFunctionViewModel
    {
        protected readonly IDialogService _dialogService;
        /// <summary>
        /// Captured from the constructing thread and used by OnCanExecuteChanged to marshal back to
        /// it, so the view model must be created on the UI thread.
        /// </summary>
        private readonly UIContext _uiContext;
        private IPAddress _newIpAddress;
        private IPAddress _newSubnetMask;
        private IPAddress _newDns;
        private IPAddress _newGateway;
        private bool _newDhcpEnabled;
        /// <summary>
        /// These flags stay false until SetProperties copies the device's values in.
        /// </summary>
        private bool _isPasswordEnabled = false;
        private bool _newIsDHCPPossible = false;
        private bool _newIsDnsVisible = false;
        private bool _newIsGatewayVisible = false;
        private IPDevice _device;
        private string _newDeviceName;
        private readonly ClipboardManager _clipboardManager;

        public abstract Task ApplyAsync();

        protected NetworkSettingsViewModelBase(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel,
            Zallevia.DeviceServices.Model.Device device, IDialogService dialogService, string automationId) : base(functionHost, previousFunctionViewModel, automationId)
        {
            // Taken first, so the dispatcher is known before the Device setter below can subscribe
            // to events that raise notifications.
            _uiContext = UIContext.FromCurrentThread();
            _dialogService = dialogService;
            _clipboardManager = new ClipboardManager();
            // A device that is not already an IPDevice is wrapped in a new one; assigning through
            // the property also attaches the CanExecuteChanged handler.
            Device = device as IPDevice ?? new IPDevice(device);
            Title = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TitleNetworkSettings;
            // Each copy command is enabled only while its address is non-null, because the copy
            // methods call ToString on it.
            CopyNewIpAddressCommand = new RelayCommand(o => CopyNewIpAddress(),
                o => (NewIpAddress != null));
            CopyNewSubnetMaskCommand = new RelayCommand(o => CopyNewSubneMask(),
                o => (NewSubnetMask != null));
            CopyNewGatewayCommand = new RelayCommand(o => CopyNewGateway(),
                o => (NewGateway != null));
            CopyNewDNSCommand = new RelayCommand(o => CopyNewDNS(),
                o => (NewDNS != null));
            // SetProperties assigns the same device again; the setter detaches and reattaches the
            // handler, so it stays attached once.
            SetProperties(Device);
        }

        /// <summary>
        /// updates the device description in the view without loading the device again
        /// </summary>
        /// <param name="newDescription">new device description</param>
        /// <param name="force">boolean decide ui can update</param>
        public void UpdateDeviceDescription(IPDevice newDescription, bool force = false)
        {

            // While the view is active and not forced, incoming descriptions are ignored, because
            // SetProperties would overwrite the values being edited.
            if (IsActive && !force)
            {
                return;
            }

            SetProperties(newDescription);

        }

        /// <summary>
        /// A null device clears Device but leaves every New* value as it was. DNS and gateway are
        /// copied only when the device shows them, so a hidden field keeps its previous value.
        /// </summary>
        protected virtual void SetProperties(IPDevice device)
        {
            Device = device;
            if (device != null)
            {
                NewIpAddress = device.IpAddress;
                if (Device.IsDnsVisible)
                {
                    NewDNS = device.Dns;
                }

                if (Device.IsGatewayVisible)
                {
                    NewGateway = device.Gateway;
                }

                NewSubnetMask = device.SubnetMask;

                // A device that is not static is shown with DHCP switched on.
                NewDHCPEnabled = device.IsNotStatic;

                IsPasswordEnabled = device.IsPasswordRequired;

                NewIsDHCPPossible = device.IsDhcpPossible;

                NewIsDnsVisible = device.IsDnsVisible;

                NewIsGatewayVisible = device.IsGatewayVisible;

                NewDeviceName = device.Name;
            }
        }

        /// <summary>
        /// Puts this view into the host's content area, then moves focus through SetFocus.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            _functionHost.SetContent(this, true);
            SetFocus();
        }

        #region Properties

        /// <summary>
        /// The Device for which the DeviceFunctions are shown
        /// </summary>
        public IPDevice Device
        {
            get { return _device; }
            set
            {
                // Detaching from the old device first stops it from re-evaluating ActivateCommand
                // after it has been replaced.
                if (_device?.UpdateNetworkSettingsFunction != null)
                    _device.UpdateNetworkSettingsFunction.CanExecuteChanged -= UpdateNetworkSettingsFunctionOnCanExecuteChanged;

                SetProperty(ref _device, value);

                if (_device?.UpdateNetworkSettingsFunction != null)
                    _device.UpdateNetworkSettingsFunction.CanExecuteChanged += UpdateNetworkSettingsFunctionOnCanExecuteChanged;
            }
        }

        private void UpdateNetworkSettingsFunctionOnCanExecuteChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        private void OnCanExecuteChanged()
        {
            // The device's function may raise CanExecuteChanged from a worker thread; Invoke
            // re-runs this method synchronously on the dispatcher thread, where
            // RaiseCanExecuteChanged is then called.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke((Action)OnCanExecuteChanged);
                return;
            }

            ActivateCommand.RaiseCanExecuteChanged();
        }


        public IPAddress NewIpAddress
        {
            get { return _newIpAddress; }
            set
            {
                // Dependent properties are notified only when the value actually changed, since
                // IsIpValid, CanApply and IpAddressToolTip are computed on each read.
                if (SetProperty(ref _newIpAddress, value))
                {
                    OnPropertyChanged("IsIpValid");
                    OnPropertyChanged("CanApply");
                    OnPropertyChanged("IpAddressToolTip");
                }
            }
        }

        public ICommand CopyNewIpAddressCommand
        {
            get;
        }
        public ICommand CopyNewSubnetMaskCommand
        {
            get;
        }
        public ICommand CopyNewGatewayCommand
        {
            get;
        }
        public ICommand CopyNewDNSCommand
        {
            get;
        }

        private void CopyNewIpAddress()
        {
            _clipboardManager.CopyToClipboard(NewIpAddress.ToString(), DataFormats.Text);
        }
        private void CopyNewSubneMask()
        {
            _clipboardManager.CopyToClipboard(NewSubnetMask.ToString(), DataFormats.Text);
        }

        private void CopyNewGateway()
        {
            _clipboardManager.CopyToClipboard(NewGateway.ToString(), DataFormats.Text);
        }
        private void CopyNewDNS()
        {
            _clipboardManager.CopyToClipboard(NewDNS.ToString(), DataFormats.Text);
        }


        public IPAddress NewSubnetMask
        {
            get { return _newSubnetMask; }
            set
            {
                if (SetProperty(ref _newSubnetMask, value))
                {
                    OnPropertyChanged("IsSubnetValid");
                    OnPropertyChanged("CanApply");
                    OnPropertyChanged("SubnetToolTip");
                }
            }
        }

        public IPAddress NewDNS
        {
            get { return _newDns; }
            set
            {
                if (SetProperty(ref _newDns, value))
                {
                    OnPropertyChanged("IsDnsValid");
                    OnPropertyChanged("CanApply");
                    OnPropertyChanged("DnsToolTip");
                }
            }
        }

        public bool NewIsDnsVisible
        {
            get { return _newIsDnsVisible; }
            set { SetProperty(ref _newIsDnsVisible, value); }
        }

        public IPAddress NewGateway
        {
            get { return _newGateway; }
            set
            {
                if (SetProperty(ref _newGateway, value))
                {
                    OnPropertyChanged("IsGwValid");
                    OnPropertyChanged("CanApply");
                    OnPropertyChanged("GatewayToolTip");
                }
            }
        }

        public bool NewIsGatewayVisible
        {
            get { return _newIsGatewayVisible; }
            set { SetProperty(ref _newIsGatewayVisible, value); }
        }

        public bool IsPasswordEnabled
        {
            get { return _isPasswordEnabled; }
            set { SetProperty(ref _isPasswordEnabled, value); }
        }

        public bool NewDHCPEnabled
        {
            get { return _newDhcpEnabled; }
            set
            {
                // Toggling DHCP changes every address tooltip and CanApply, so all of them are
                // notified together.
                if (SetProperty(ref _newDhcpEnabled, value))
                {
                    OnPropertyChanged("CanApply");
                    OnPropertyChanged("IpAddressToolTip");
                    OnPropertyChanged("SubnetToolTip");
                    OnPropertyChanged("DnsToolTip");
                    OnPropertyChanged("GatewayToolTip");
                }
            }
        }

        public bool NewIsDHCPPossible
        {
            get { return _newIsDHCPPossible; }
            set { SetProperty(ref _newIsDHCPPossible, value); }
        }

        public string NewDeviceName
        {
            get { return _newDeviceName; }
            set { SetProperty(ref _newDeviceName, value); }
        }

        public bool CanApply { get { return CanApplyNetworkSettings(); } }

        /// <summary>
        /// With DHCP on the result is always true. With DHCP off, IP and subnet must be non-null,
        /// and DNS and gateway only count when the device shows them. Example: DHCP off, IP and
        /// subnet set, gateway hidden and null, DNS shown and set gives true; clearing the DNS
        /// gives false.
        /// </summary>
        private bool CanApplyNetworkSettings()
        {
            if (!NewDHCPEnabled)
            {
                // if one address is invalid it can't be applied
                if ( (!IsIpValid) ||
                    (Device.IsDnsVisible && !IsDnsValid) ||
                    (Device.IsGatewayVisible && !IsGwValid) ||
                    (!IsSubnetValid)
                    )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validity here only means non-null; the four address checks carry no format test.
        /// </summary>
        public bool IsIpValid
        {
            get { return NewIpAddress != null; }
        }

        /// <summary>
        /// The DHCP message takes priority over the invalid-address message, so a null address
        /// under DHCP still shows the DHCP text; the same order holds for the subnet, gateway and
        /// DNS tooltips.
        /// </summary>
        public string IpAddressToolTip
        {
            get
            {
                if (NewDHCPEnabled)
                {
                    return Resources.Suite_DeviceServicesView_TooltipIPAddressCannotBeChangedWhileDHCPIsActivated;
                }
                if (!IsIpValid)
                {
                    return Resources.Suite_DeviceServicesView_AddressInvalid;
                }
                return Resources.Suite_DeviceServicesView_TooltipIpAddress;
            }
        }

        public bool IsSubnetValid { get { return NewSubnetMask != null; } }
        public string SubnetToolTip
        {
            get
            {
                if (NewDHCPEnabled)
                {
                    return Resources.Suite_DeviceServicesView_SubnetMaskCannotBeChangedWhileDHCPIsActivated;
                }
                if (!IsSubnetValid)
                {
                    return Resources.Suite_DeviceServicesView_AddressInvalid;
                }
                return Resources.Suite_DeviceServicesView_TooltipSubnetMask;
            }
        }

        public bool IsGwValid { get { return NewGateway != null; } }
        public string GatewayToolTip
        {
            get
            {
                if (NewDHCPEnabled)
                {
                    return Resources.Suite_DeviceServicesView_TooltipGatewayCannotBeChangedWhileDHCPIsActivated;
                }
                if (!IsGwValid)
                {
                    return Resources.Suite_DeviceServicesView_AddressInvalid;
                }
                return Resources.Suite_DeviceServicesView_TooltipGateway;
            }
        }
        public bool IsDnsValid { get { return NewDNS != null; } }
        public string DnsToolTip
        {
            get
            {
                if (NewDHCPEnabled)
                {
                    return Resources.Suite_DeviceServicesView_TooltipDNSServerCannotBeChangedWhileDHCPIsActivated;
                }
                if (!IsDnsValid)
                {
                    return Resources.Suite_DeviceServicesView_AddressInvalid;
                }
                return Resources.Suite_DeviceServicesView_TooltipDns;
            }
        }

        public string DhcpToolTip
        {
            get
            {
                // Reads Device directly, so the text follows the current device rather than
                // NewIsDHCPPossible.
                if (Device.IsDhcpPossible == false)
                {
                    return Resources.Suite_DeviceServicesView_TooltipDHCPIsNotSupportedByTheDevice;
                }
                return Resources.Suite_DeviceServicesView_TooltipDHCP;
            }
        }

        #endregion


        /// <summary>
        /// The workflow receives Device through a lambda, so it reads whatever Device holds when it
        /// asks for it. The result is whatever the workflow's ExecuteAsync returns. Note that the
        /// subnet mask comes before the IP address in the parameter list.
        /// </summary>
        public async Task<bool> UpdateNetworkSettingsAsync(
            IPAddress newSubnetMask,
            IPAddress newIp,
            IPAddress newDns,
            IPAddress newGateway,
            bool? newDhcpEnabled,
            string newName)
        {
            var workflow = new IpNetworkSettingsWorkflow(() => Device)
            {
                IpAddress = newIp,
                SubnetMask = newSubnetMask,
                Dns = newDns,
                Gateway = newGateway,
                Dhcp = newDhcpEnabled,
                Name = newName,
                RequestPasswordAsync = RequestPasswordAsync,
                RescanAsync = RescanAsync
            };

            return await workflow.ExecuteAsync();
        }

        /// <summary>
        /// Same inputs and callbacks as UpdateNetworkSettingsAsync but built on
        /// DevicenameSettingsWorkflow; virtual so subclasses can replace it.
        /// </summary>
        public virtual async Task<bool> UpdateDevicenameAsync(
            IPAddress newSubnetMask,
            IPAddress newIp,
            IPAddress newDns,
            IPAddress newGateway,
            bool? newDhcpEnabled,
            string newName)
        {
            var workflow = new DevicenameSettingsWorkflow(() => Device)
            {
                IpAddress = newIp,
                SubnetMask = newSubnetMask,
                Dns = newDns,
                Gateway = newGateway,
                Dhcp = newDhcpEnabled,
                Name = newName,
                RequestPasswordAsync = RequestPasswordAsync,
                RescanAsync = RescanAsync
            };

            return await workflow.ExecuteAsync();
        }

        /// <summary>
        /// By default no password is supplied and the workflow receives null; subclasses override
        /// this to ask the user.
        /// </summary>
        public virtual Task<SecureString> RequestPasswordAsync()
        {
            return Task.FromResult<SecureString>(null);
        }

        /// <summary>
        /// By default the device is handed back unchanged, with no rescan.
        /// </summary>
        public virtual Task<Device> RescanAsync(Device device)
        {
            return Task.FromResult<Device>(device);
        }

        public override void SetFocus()
        {
            // Focus goes to the host's hero button rather than to a field of this view.
            _functionHost.InitFocusToHeroButton();
            return;
        }
    }
}
