/*
 * Backs an editor for a scanned device's network settings: IP address, subnet mask, gateway, DNS
 * and the DHCP switch. UpdateDeviceDescription fills the fields from a string dictionary, and the
 * first scan protocol named there decides whether the gateway and DNS fields are shown. Apply
 * either opens a LoginViewModel through the breadcrumb parent when a password is required, or
 * calls UpdateNetworkSettings directly. That method asks for confirmation, writes the settings
 * through the device's IChangeCommunicationSettings function and requests a rescan. Cancelling, a
 * failed write, or the parent moving to another view reloads the fields from the device through
 * RestoreDeviceDescription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.FunctionViewModels
{
    public class NetworkPropertiesViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Breadcrumb host: this view model listens to its PropertyChanged and navigates with
        /// SetFunctionViewModel and GoBack.
        /// </summary>
        private readonly IBreadCrumbViewModel _parent;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Device whose values were last loaded; RestoreDeviceDescription re-reads from it and
        /// UpdateNetworkSettings takes its communication-settings function from it.
        /// </summary>
        private IDevice _desc;

        private IPAddress _ipAddress;
        private IPAddress _subnetMask;
        private IPAddress _gateway;
        private IPAddress _dns;

        private bool _isNotStatic;
        private bool _isVisible;
        private bool _isDhcpPossible;
        private LoginViewModel _loginViewModel;
        private bool _loginVisible;
        private bool _isDnsVisible;
        private bool _isGatewayVisible;
        /// <summary>
        /// True while UpdateNetworkSettings runs its dialogs and write, so that
        /// _parent_PropertyChanged ignores view switches during that time.
        /// </summary>
        private bool _updatingNetworkSettings;

        private readonly RescanHandler _rescanHandler;
        /// <summary>
        /// Only when this holds a ListItemDeviceViewModel does a successful write trigger a rescan.
        /// </summary>
        private ListItemViewModel _itemViewModel;

        public NetworkPropertiesViewModel(IDevice description, ListItemViewModel viewModel, IDialogService dialogService, IBreadCrumbViewModel parent, IDictionary<string, string> dict, RescanHandler rescanHandler)
        {
            _dialogService = dialogService;
            _parent = parent;
            // Leaving this view for anything other than the login view discards unsaved edits
            // through this handler.
            _parent.PropertyChanged += _parent_PropertyChanged;
            _itemViewModel = viewModel;
            _rescanHandler = rescanHandler;
            // Runs before IsVisible is ever set, so the visibility guard cannot skip it; if a
            // required key is missing or unparsable, the constructor throws.
            UpdateDeviceDescription(description, dict);
            ApplyCommand = new RelayCommand(ApplyNetworksettings);
            CancelCommand = new RelayCommand(Cancel);
            // Close only hides the view; unlike Cancel it neither restores the values nor
            // navigates back.
            CloseCommand = new RelayCommand(c => IsVisible = false);
        }

        private void _parent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "FunctionViewModel")
            {
                if (_updatingNetworkSettings)
                {
                    return;
                }
                var vm = _parent.FunctionViewModel;
                // The login view is excluded because ApplyNetworksettings switches to it with
                // edits that are still to be written. The restore here is not forced, so it has no
                // effect while IsVisible is true.
                if (!ReferenceEquals(vm, this) && !(vm is LoginViewModel))
                {
                    RestoreDeviceDescription();
                }
            }
        }

        /// <summary>
        /// Stores the list item first so a later successful write rescans this entry, then loads
        /// its device.
        /// </summary>
        public void UpdateDeviceDescription(ListItemDeviceViewModel vm, IDictionary<string, string> dict, bool force = false)
        {
            _itemViewModel = vm;
            UpdateDeviceDescription(vm.Desc, dict, force);
        }

        public void UpdateDeviceDescription(IDevice newDescription, IDictionary<string, string> dict, bool force = false)
        {
            // While the view is shown, calls without force leave the user's edits alone; Cancel,
            // the confirm dialog's rejection and failures pass force to override this.
            if (IsVisible && !force)
            {
                return;
            }

            _desc = newDescription;

            IpAddress = IPAddress.Parse(dict["Address"].Split(',')[0]);

            SubnetMask = IPAddress.Parse(dict["Subnetmask"]);

            // Gateway and DNS are optional; when a key is absent the previous value stays in place
            // instead of being cleared.
            if (dict.ContainsKey("Gateway"))
            {
                Gateway = IPAddress.Parse(dict["Gateway"]);
            }

            if (dict.ContainsKey("DNS"))
            {
                Dns = IPAddress.Parse(dict["DNS"]);
            }

            // A value of 1 means DHCP is not possible, any other integer allows it: "1" gives
            // false, "0" gives true. The three multicast protocols below override this to true.
            IsDhcpPossible = int.Parse(dict["IpAddressConfigPossibility"]) != 1;

            // Decides whether Apply first routes through the login view.
            IsPasswordEnabled = bool.Parse(dict["IsPwdRequired"]);

            // True means DHCP is active; the setter then refreshes the enabled states and tooltips
            // of all four address fields.
            IsNotStatic = bool.Parse(dict["DHCP"]);

            // Only the first protocol name counts, so "ZalleviaBroadcast,NFSNetscan" takes the
            // broadcast branch.
            switch (dict["ProtocolName"].Split(',').FirstOrDefault())
            {
                case "TaltetoMulticast":
                case "NFSNetscan":
                case "ZalleviaSBOxMulticast":
                    IsDnsVisible = false;
                    IsGatewayVisible = true;
                    IsDhcpPossible = true;
                    break;

                case "ZalleviaBroadcast":
                    IsDnsVisible = false;
                    IsGatewayVisible = false;
                    break;

                case "ZalleviaGenericMulticast":
                    IsDnsVisible = true;
                    IsGatewayVisible = true;
                    break;

                default:
                    // An unrecognized name throws after _desc and the address fields and flags
                    // above have already been assigned, and ReadValues is then not called.
                    throw new Exception("Device with unknown scan protocol was scanned!");
            }

            // Raises change notifications for the enabled states and tooltips, which depend on
            // IsNotStatic and field validity.
            ReadValues();
        }

        private void Cancel(object o)
        {
            // Forced so the edited values are replaced even while the view is still visible.
            RestoreDeviceDescription(true);

            _parent.GoBack(this);
        }

        private void RestoreDeviceDescription(bool force = false)
        {
            // Re-reads the listed keys from the stored device and loads them through the same path
            // as a fresh scan, so the same key requirements apply.
            UpdateDeviceDescription(_desc, _desc.Unpack("eth0", "Subnetmask", "Gateway", "DNS", "IpAddressConfigPossibility", "IsPwdRequired", "DHCP", "ProtocolName"), force);
        }

        private void ApplyNetworksettings(object o)
        {
            // With a password, the write continues asynchronously in LoginFinished; without one,
            // an empty string is passed, which leaves the device headers unchanged.
            if (IsPasswordEnabled)
            {
                LoginViewModel = new LoginViewModel(_parent);
                LoginViewModel.Finished += LoginFinished;
                // This switch is the one _parent_PropertyChanged deliberately lets pass without
                // restoring.
                _parent.SetFunctionViewModel(LoginViewModel);
                LoginVisible = true;
            }
            else
            {
                UpdateNetworkSettings(string.Empty);
            }
        }

        private async void UpdateNetworkSettings(string pwd)
        {
            // The flag is set only after the null checks, so an early return does not leave later
            // view changes ignored by _parent_PropertyChanged.
            var device = _desc.GetDeviceFunction<IChangeCommunicationSettings>();
            // Collects only the fields that are shown; for ZalleviaBroadcast with DHCP possible,
            // the list holds just Subnetmask and DHCP.
            var dict = new List<KeyValuePair<string, string>>();

            if (SubnetMask == null)
            {
                return;
            }
            dict.Add(new KeyValuePair<string, string>("Subnetmask", SubnetMask.ToString()));
            if (IsDnsVisible)
            {
                if (Dns == null)
                    return;
                dict.Add(new KeyValuePair<string, string>("DNS", Dns.ToString()));
            }
            if (IsGatewayVisible)
            {
                if (Gateway == null)
                    return;
                dict.Add(new KeyValuePair<string, string>("Gateway", Gateway.ToString()));
            }
            if (IsDhcpPossible)
            {
                // The DHCP entry is written as "True" or "False" by bool.ToString.
                dict.Add(new KeyValuePair<string, string>("DHCP", IsNotStatic.ToString()));
            }
            
            if(IpAddress == null)
            {
                return;
            }

            // The IP address goes to the helper separately from the other key/value pairs.
            var settings = CommunicationSettingsHelper.CommunicationSettings(IpAddress, dict);
            _updatingNetworkSettings = true;
            try
            {
                // Closes the route popup while the dialogs run; the finally block reopens it.
                var vm = _parent as ChangeComponentRouteViewModel;
                if (vm != null)
                {
                    vm.IsPopupOpen = false;
                }

                // Only a dialog result of 3 proceeds with the write; any other result reloads the
                // fields from the device.
                if (_dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_PossibleRebootUpdateSetting, Resources.Suite_DeviceServicesView_TitleNetworkSettings, DialogIcon.Information, Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons).ResultEx() == 3)
                {
                    // Copies the device headers; when a password is given, the existing header
                    // whose key matches "password" case-insensitively is swapped for a "Password"
                    // entry. First throws InvalidOperationException if no such header exists,
                    // which lands in the catch block.
                    var headers = new List<KeyValuePair<string, string>>();
                    headers.AddRange(device.Headers);
                    if (!string.IsNullOrWhiteSpace(pwd))
                    {
                        var item = headers.First(o => o.Key.ToLowerInvariant().Equals("password"));
                        headers.Remove(item);
                        headers.Add(new KeyValuePair<string, string>("Password", pwd));
                    }

                    // Assigned back before the write so that the request carries the new password.
                    device.Headers = headers.ToArray();

                    await device.WriteCommunicationSettingsAsync(settings);
                    await _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_UpdateSuccessfulReboot, Resources.Suite_DeviceServicesView_TitleNetworkUpdateSuccessful, DialogIcon.Information, Zallevia.DialogService.DialogButtons.Ok);
                    var d = _itemViewModel as ListItemDeviceViewModel;
                    if (d != null)
                    {
                        // The rescan runs only after the write and its success dialog; it passes 2
                        // when the item's parent is a ScanTreeViewModel or null, otherwise 15, and
                        // always 10 as the last argument.
                        _rescanHandler?.Invoke(d, d.Parent is ScanTreeViewModel || d.Parent == null ? 2 : 15, 10);
                    }
                }
                else
                {
                    RestoreDeviceDescription(true);
                }
            }
            catch (Exception e)
            {
                // Any failure in the dialogs, the header handling or the write ends here: the
                // popup is closed, the message is shown and the fields are force-restored.
                var vm = _parent as ChangeComponentRouteViewModel;
                if (vm != null)
                {
                    vm.IsPopupOpen = false;
                }

                await _dialogService.ShowMessageDialogAsync(e.Message, Resources.Suite_DeviceServicesView_TitleUpdateFailed, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
                RestoreDeviceDescription(true);
            }
            finally
            {
                // Runs on every path, including a rejected confirm dialog. GoBack comes before the
                // flag is cleared, so this navigation does not trigger another restore in
                // _parent_PropertyChanged.
                _parent.GoBack(this);
                _updatingNetworkSettings = false;
                var vm = _parent as ChangeComponentRouteViewModel;
                if (vm != null)
                {
                    vm.IsPopupOpen = true;
                }
            }
        }

        private void LoginFinished(object sender, CancelEventArgs cancelEventArgs)
        {
            LoginVisible = false;
            if (LoginViewModel == null) throw new ArgumentException("LoginViewModel must not be null!", nameof(LoginViewModel));
            // Detaching here makes this handler run once per login view; the null check above
            // guards against a finish event after the reference was cleared.
            LoginViewModel.Finished -= LoginFinished;
            if (cancelEventArgs.Cancel)
            {
                LoginViewModel = null;
                Cancel(null);
            }
            else
            {
                // The secure password is converted to a plain string before the login view is
                // released. Hiding the view before the update lets the forced and unforced reloads
                // that follow take effect.
                var password = LoginViewModel.Password.ConvertToUnsecureString();
                LoginViewModel = null;
                IsVisible = false;
                UpdateNetworkSettings(password);
            }
        }

        public ICommand CloseCommand { get; set; }

        public string Title
        {
            get { return Resources.Suite_DeviceServicesView_TitleNetworkSettings; }
        }

        public LoginViewModel LoginViewModel
        {
            get { return _loginViewModel; }
            set
            {
                // Skips notification when the same login view is set again.
                if (Equals(value, _loginViewModel)) return;
                _loginViewModel = value;
                OnPropertyChanged();
            }
        }

        public ICommand ApplyCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public IPAddress IpAddress
        {
            get { return _ipAddress; }
            set
            {
                // IPAddress.Equals compares address values, so re-parsing the same text raises no
                // notifications.
                if (Equals(value, _ipAddress)) return;
                _ipAddress = value;
                OnPropertyChanged();
                // Validity, tooltip and CanApply depend on this value and are re-raised with it.
                OnPropertyChanged(nameof(IsIpValid));
                OnPropertyChanged(nameof(IpAddressToolTip));
                OnPropertyChanged(nameof(CanApply));
            }
        }

        public bool IsIpValid
        {
            get { return IpAddress != null; }
        }

        public IPAddress SubnetMask
        {
            get { return _subnetMask; }
            set
            {
                if (Equals(value, _subnetMask)) return;
                _subnetMask = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsSubnetValid));
                OnPropertyChanged(nameof(SubnetToolTip));
                OnPropertyChanged(nameof(CanApply));
            }
        }

        public bool IsSubnetValid
        {
            get { return SubnetMask != null; }
        }

        public IPAddress Gateway
        {
            get { return _gateway; }
            set
            {
                if (Equals(value, _gateway)) return;
                _gateway = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsGwValid));
                OnPropertyChanged(nameof(GatewayToolTip));
                OnPropertyChanged(nameof(CanApply));
            }
        }

        public bool IsGwValid
        {
            get { return Gateway != null; }
        }

        public IPAddress Dns
        {
            get { return _dns; }
            set
            {
                if (Equals(value, _dns)) return;
                _dns = value;
                // Uses an explicit name where the other address setters rely on CallerMemberName;
                // the effect is the same.
                OnPropertyChanged(nameof(Dns));
                OnPropertyChanged(nameof(IsDnsValid));
                OnPropertyChanged(nameof(DnsToolTip));
                OnPropertyChanged(nameof(CanApply));
            }
        }

        public bool IsDnsValid
        {
            get { return Dns != null; }
        }

        public bool CanApply
        {
            get
            {
                // Hidden fields don't block Apply. For example, with ZalleviaBroadcast a null
                // gateway or DNS is fine, but the IP and subnet must always be set.
                return (IsDnsValid || !IsDnsVisible) && (IsGwValid || !IsGatewayVisible) && (IsIpValid && IsSubnetValid);
            }
        }

        public bool IsNotStatic
        {
            get { return _isNotStatic; }
            set
            {
                if (value == _isNotStatic) return;
                _isNotStatic = value;
                // Refreshes the dependent enabled states and tooltips before announcing the change
                // itself.
                ReadValues();
                OnPropertyChanged();
            }
        }

        public bool IsDhcpPossible
        {
            get { return _isDhcpPossible; }
            set
            {
                if (value == _isDhcpPossible) return;
                _isDhcpPossible = value;
                OnPropertyChanged();
                // The DHCP tooltip depends on this flag and is re-raised with it.
                OnPropertyChanged(nameof(DhcpToolTip));
            }
        }

        public bool LoginVisible
        {
            get { return _loginVisible; }
            set
            {
                if (value == _loginVisible) return;
                _loginVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The four Enabled properties all mirror the negated DHCP flag: while DHCP is active,
        /// every address field is read-only.
        /// </summary>
        public bool IsIpAddressEnabled
        {
            get
            {
                return !_isNotStatic;
            }
        }

        public bool IsSubnetMaskEnabled
        {
            get
            {
                return !_isNotStatic;
            }
        }

        public bool IsGatewayEnabled
        {
            get
            {
                return !_isNotStatic;
            }
        }

        public bool IsDnsEnabled
        {
            get
            {
                return !_isNotStatic;
            }
        }

        /// <summary>
        /// Set only from the protocol switch in UpdateDeviceDescription; CanApply and
        /// UpdateNetworkSettings ignore the gateway while it is hidden.
        /// </summary>
        public bool IsGatewayVisible
        {
            get { return _isGatewayVisible; }
            set
            {
                if (value == _isGatewayVisible) return;
                _isGatewayVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsDnsVisible
        {
            get { return _isDnsVisible; }
            set
            {
                if (value == _isDnsVisible) return;
                _isDnsVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                // There is no equality check, so every assignment notifies. Showing the view also
                // re-raises IsNotStatic so the bound DHCP control refreshes, and the flag gates
                // unforced reloads in UpdateDeviceDescription.
                _isVisible = value;
                if(_isVisible)
                {
                    OnPropertyChanged(nameof(IsNotStatic));
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Only raises notifications; the getters compute the values when the view re-reads them.
        /// </summary>
        private void ReadValues()
        {
            OnPropertyChanged(nameof(IsIpAddressEnabled));
            OnPropertyChanged(nameof(IpAddressToolTip));
            OnPropertyChanged(nameof(IsSubnetMaskEnabled));
            OnPropertyChanged(nameof(SubnetToolTip));
            OnPropertyChanged(nameof(IsGatewayEnabled));
            OnPropertyChanged(nameof(GatewayToolTip));
            OnPropertyChanged(nameof(IsDnsEnabled));
            OnPropertyChanged(nameof(DnsToolTip));
        }

        public string IpAddressToolTip
        {
            get
            {
                // While DHCP is active this message takes precedence over the validity message,
                // and the same order holds in the other three address tooltips.
                if (_isNotStatic)
                {
                    return Resources.Suite_DeviceServicesView_TooltipIPAddressCannotBeChangedWhileDHCPIsActivated;
                }
                if (IsIpValid)
                {
                    return Resources.Suite_DeviceServicesView_TooltipIpAddress;
                }
                return Resources.Suite_DeviceServicesView_TooltipIpAddress_Invalid;
            }
        }
        public string SubnetToolTip
        {
            get
            {
                if (_isNotStatic)
                {
                    return Resources.Suite_DeviceServicesView_SubnetMaskCannotBeChangedWhileDHCPIsActivated;
                }
                return IsSubnetValid ? Resources.Suite_DeviceServicesView_TooltipSubnetMask : Resources.Suite_DeviceServicesView_TooltipSubnetAddress_Invalid;
            }
        }
        public string GatewayToolTip
        {
            get
            {
                if (_isNotStatic)
                {
                    return Resources.Suite_DeviceServicesView_TooltipGatewayCannotBeChangedWhileDHCPIsActivated;
                }
                if (IsGwValid)
                {
                    return Resources.Suite_DeviceServicesView_TooltipGateway;
                }
                return Resources.Suite_DeviceServicesView_TooltipGwAddress_Invalid;
            }
        }
        public string DnsToolTip
        {
            get
            {
                if (_isNotStatic)
                {
                    return Resources.Suite_DeviceServicesView_TooltipDNSServerCannotBeChangedWhileDHCPIsActivated;
                }
                if (IsDnsValid)
                {
                    return Resources.Suite_DeviceServicesView_TooltipDns;
                }
                return Resources.Suite_DeviceServicesView_TooltipDnsAddress_Invalid;
            }
        }

        public string DhcpToolTip
        {
            get
            {
                // Shows the unsupported-by-device text whenever the device dictionary or protocol
                // rules left DHCP impossible.
                return IsDhcpPossible ? Resources.Suite_DeviceServicesView_TooltipDHCP : Resources.Suite_DeviceServicesView_TooltipDHCPIsNotSupportedByTheDevice;
            }
        }

        /// <summary>
        /// Assigned from the IsPwdRequired value on each load and read when Apply is pressed.
        /// </summary>
        public bool IsPasswordEnabled { get; set; }

        #region property changed
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With CallerMemberName, a call without arguments reports the name of the calling
        /// property.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
