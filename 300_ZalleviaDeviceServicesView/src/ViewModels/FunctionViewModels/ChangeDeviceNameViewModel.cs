using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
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
    /// <summary>
    /// ViewModel for the function for changing the device name.
    /// </summary>
    public class ChangeDeviceNameViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        #region [ Fields ]

        private readonly IBreadCrumbViewModel _parent;
        private readonly IDialogService _dialogService;
        private IDevice _desc;
        private LoginViewModel _loginViewModel;
        private bool _loginVisible;
        private bool _isVisible;
        private IPAddress _ipAddress;
        private string _deviceName;
        private readonly RescanHandler _rescanHandler;

        /// <summary>
        /// The item view model of the device to change the name for.
        /// </summary>
        private ListItemViewModel _itemViewModel;

        #endregion
        
        #region [ C'tors ]

        /// <summary>
        /// Initializes a new instance of <see cref="ChangeDeviceNameViewModel"/>.
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="dialogService"></param>
        /// <param name="parent"></param>
        /// <param name="itemViewModel"></param>
        /// <param name="rescanHandler"></param>
        public ChangeDeviceNameViewModel(IDevice desc, ListItemViewModel itemViewModel, IDialogService dialogService, IBreadCrumbViewModel parent, IDictionary<string, string> dict, RescanHandler rescanHandler)
        {
            _dialogService = dialogService;
            _desc = desc;
            _parent = parent;
            _itemViewModel = itemViewModel;
            _rescanHandler = rescanHandler;
            UpdateDeviceDescription(_desc, dict);

            LoginViewModel = new LoginViewModel(_parent);
            LoginViewModel.Finished += LoginFinished;

            // Create commands
            ApplyCommand = new RelayCommand(ApplyDeviceName);
            CancelCommand = new RelayCommand(Cancel);
            CloseCommand = new RelayCommand(o => IsVisible = false);
        }
        #endregion

        #region [ Properties ]

        /// <summary>
        /// Title of this view.
        /// </summary>
        public string Title => Resources.Suite_DeviceServicesView_TitleChangeDeviceName;

        /// <summary>
        /// The view model of the login view.
        /// </summary>
        public LoginViewModel LoginViewModel
        {
            get { return _loginViewModel; }
            set
            {
                if (Equals(value, _loginViewModel)) return;
                _loginViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True if the login view is currently visible.
        /// </summary>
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
        /// True if this is the currently visible child.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (value == _isVisible) return;
                _isVisible = value;

                // if this is not visible anymore we make sure that the login is hidden as well
                if (!_isVisible && LoginViewModel != null)
                    LoginVisible = false;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The close command for this view.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// The apply command for this view.
        /// </summary>
        public ICommand ApplyCommand { get; set; }

        /// <summary>
        /// The cancel command for this view.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// True if a password is required to change the device name.
        /// </summary>
        public bool IsPasswordEnabled { get; set; }

        /// <summary>
        /// Cancels the name change of the device.
        /// </summary>
        /// <param name="o"></param>
        private void Cancel(object o)
        {
            // Cancel throws away the edit by reloading the stored values from the device's eth0
            // description.
            UpdateDeviceDescription(_desc, _desc.Unpack("eth0", "DeviceName", "IsPwdRequired"), true);
            _parent.GoBack(this);
        }

        /// <summary>
        /// Applies the device name change of the device.
        /// </summary>
        /// <param name="o"></param>
        private void ApplyDeviceName(object o)
        {
            // if the device is secured, we have to ask for the password first
            if (IsPasswordEnabled)
            {
                // Secured devices route through the login view; the rename resumes in
                // LoginFinished.
                if (LoginViewModel == null)
                {
                    LoginViewModel = new LoginViewModel(_parent);
                    LoginViewModel.Finished += LoginFinished;
                }
                _parent.SetFunctionViewModel(LoginViewModel);
                LoginVisible = true;
                return;
            }

            // otherwise we just apply the name
            UpdateDeviceName(string.Empty);
        }

        /// <summary>
        /// The device name property.
        /// </summary>
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (value == _deviceName) return;
                _deviceName = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region [ Methods ]

        /// <summary>
        /// Called when the login is finished.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cancelEventArgs"></param>
        private void LoginFinished(object sender, CancelEventArgs cancelEventArgs)
        {
            LoginVisible = false;
            // Each LoginViewModel is used once: the handler is detached and the instance dropped;
            // ApplyDeviceName creates a new one when it is needed again.
            LoginViewModel.Finished -= LoginFinished;

            if (cancelEventArgs.Cancel)
            {
                LoginViewModel = null;
                Cancel(null);
            }
            else
            {
                // The password is read before LoginViewModel is cleared; Apply does not reset
                // Password, so here it is still set unless the login view never received one.
                var password = LoginViewModel.Password.ConvertToUnsecureString();
                LoginViewModel = null;
                // Hiding first lets the reload after a declined warning go through, because that
                // reload checks IsVisible.
                IsVisible = false;
                UpdateDeviceName(password);
            }
        }
        #endregion

        #region [ Helpers ]

        /// <summary>
        /// Updates with the current list item viewmodel.
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="dict"></param>
        /// <param name="force"></param>
        public void UpdateDeviceDescription(ListItemDeviceViewModel vm, IDictionary<string, string> dict, bool force = false)
        {
            _itemViewModel = vm;
            UpdateDeviceDescription(vm.Desc, dict, force);
        }

        /// <summary>
        /// Updates all input values of this device with new values.
        /// </summary>
        /// <param name="newDescription"></param>
        /// <param name="dict"></param>
        /// <param name="force"></param>
        public void UpdateDeviceDescription(IDevice newDescription, IDictionary<string, string> dict, bool force = false)
        {
            // While the view is shown, outside refreshes are ignored so they do not overwrite the
            // user's input; force bypasses this.
            if (IsVisible && !force) return;

            _desc = newDescription;
            _ipAddress = IPAddress.Parse(dict["Address"].Split(',')[0]);
            DeviceName = dict["DeviceName"];
            IsPasswordEnabled = bool.Parse(dict["IsPwdRequired"]);
        }
        #endregion

        #region [ INotifyPropertyChanged ]

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Async void so command handlers can start it; exceptions from the write or the dialogs
        /// are handled inside, and the finally block always returns the breadcrumb to the previous
        /// view, even if the user declined.
        /// </summary>
        private async void UpdateDeviceName(string pwd)
        {
            var writeIpSetting = _desc.GetDeviceFunction<IChangeCommunicationSettings>();
            var entries = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("DeviceName", DeviceName)
            };

            // Only the device name is sent as an entry; the first address parsed from the
            // description is reused, so the network address stays the same.
            var desiredIpSetting = CommunicationSettingsHelper.CommunicationSettings(_ipAddress, entries);

            try
            {
                // The route popup is closed while dialogs are shown and reopened in the finally
                // block, so both steps have to stay paired.
                if (_parent is ChangeComponentRouteViewModel changeComponentRouteViewModel)
                    changeComponentRouteViewModel.IsPopupOpen = false; // otherwise we create a weird overlay dialog

                // ResultEx blocks until the reboot warning is answered; only Ok writes the
                // settings, any other answer reloads the description from the device with force,
                // because this view may still be visible.
                if (_dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_PossibleRebootUpdateSetting,
                        Resources.Suite_DeviceServicesView_TitleDeviceName, DialogIcon.Warning,
                        DialogButtons.OkCancelDialogButtons).ResultEx() == (int)DialogResult.Ok)
                {
                    // Update device settings
                    await writeIpSetting.WriteCommunicationSettingsAsync(desiredIpSetting);

                    await _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_UpdateSuccessful, 
                        Resources.Suite_DeviceServicesView_TitleRenamingSuccessful, DialogIcon.Warning, DialogButtons.Ok);

                    // The rescan only runs for device items; a device at the top of the scan tree,
                    // or with no parent, is marked Updating, all others Rediscovering, and 10 is
                    // passed to the handler.
                    if (_itemViewModel is ListItemDeviceViewModel vm)
                        _rescanHandler?.Invoke(vm, vm.Parent is ScanTreeViewModel || vm.Parent == null ? State.Updating : State.Rediscovering, 10);
                }
                else
                    UpdateDeviceDescription(_desc, _desc.Unpack("eth0", "DeviceName", "IsPwdRequired"), true);
            }
            catch (Exception ex)
            {
#if DEBUG
                Debugger.Launch();
#endif

                // Update failed, give error to user
                var text = ex.Message;
                if (Regex.IsMatch(text, @"the device name .* is not a valid host name", RegexOptions.IgnoreCase))
                    text = string.Format(Resources.Suite_DeviceServicesView_InvalidHostName, DeviceName);

                await _dialogService.ShowMessageDialogAsync(text, Resources.Suite_DeviceServicesView_DeviceRenamingError,
                    DialogIcon.Error, DialogButtons.Ok);

                // After a failure, the name and password flag are reloaded from the device;
                // without force this is skipped while the view is still visible.
                UpdateDeviceDescription(_desc, _desc.Unpack("eth0", "DeviceName", "IsPwdRequired"));
            }
            finally
            {
                _parent.GoBack(this);

                if(_parent is ChangeComponentRouteViewModel changeComponentRouteViewModel)
                    changeComponentRouteViewModel.IsPopupOpen = true;
            }
        }
    }
}
