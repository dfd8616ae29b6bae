using System;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Common.Utilities;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.DeviceServiceBaseViewModels;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.DialogService;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    /// <summary>
    /// Base for sidebar panels that edit a device's network settings, ask for a password through a
    /// login view when needed, and rescan the device afterwards.
    /// </summary>
    public abstract class SidebarNetworkSettingsViewModelBase : NetworkSettingsViewModelBase
    {
        private SidebarLoginViewModel _loginViewModel;

        /// <summary>
        /// Gets an instance of Rescan function. Subclasses can use this to rescan the device
        /// e.g. when the ip address has changed due to username/password update
        /// </summary>
        protected RescanDeviceHandler RescanHandler { get; }

        /// <summary>
        /// Gets or sets DeviceViewModel
        /// </summary>
        protected ListItemDeviceViewModel ItemViewModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is working
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is working; otherwise, <c>false</c>.
        /// </value>
        protected bool IsWorking { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SidebarNetworkSettingsViewModelBase"/> class.
        /// </summary>
        /// <param name="host">Host that is used to switch between the sidebar functions</param>
        /// <param name="previousFunctionViewModel">Previous active function view model</param>
        /// <param name="dialogService">Service for mode dialog</param>
        /// <param name="listItem">The selected item</param>
        /// <param name="rescanDeviceHandler">Rescan method that works on the exact device this viewmodel is based on</param>
        /// <param name="title">The title</param>
        protected SidebarNetworkSettingsViewModelBase(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, IDialogService dialogService, ListItemDeviceViewModel listItem, RescanDeviceHandler rescanDeviceHandler, string title)
            : base(host, previousFunctionViewModel, listItem.Device, dialogService, DeviceServiceAutomationIds.DeviceActionsNameId)
        {
            ItemViewModel = listItem;
            this.RescanHandler = rescanDeviceHandler;
            this.IsBackNavigationEnabled = true;
            this.CancelCommand = new RelayCommand(this.Cancel);
            this.CloseCommand = new RelayCommand(CloseToPrevious);
        }

        protected void HeroActivateAction(object obj)
        {
            this.ApplyAsync().ApplyExceptionHandler();
        }
        /// <summary>
        /// Gets the command to end the dialog and to save all changes of the network settings
        /// </summary>
        public ICommand ApplyCommand
        {
              get { return this.CommandButtonSettings?.ActivateCommand; }
        }

        /// <summary>
        /// Tries to apply all changes and rescans the device.
        /// If activation is not possible due to security reasons the login view will be shown.
        /// Switches back to the PreviousFunctionViewModelon successful rescan
        /// </summary>
        /// <returns>Task switches to PreviousFunctionViewModel after update has been tried</returns>
        public override async Task ApplyAsync()
        {
            try
            {
                // The flags stay set for the whole apply and rescan, so the user cannot start a
                // second apply or navigate back while the password prompt or rescan is pending.
                this.IsWorking = true;
                this.CommandButtonSettings.IsEnabled = false;
                this.IsBackNavigationEnabled = false;

                // Any exception from the update, including a cancelled password request, is
                // swallowed here; the finally block still restores the buttons.
                await this.UpdateDevicenameAsync(null, null, null, null, null, NewDeviceName);
            }
            catch
            {
            }
            finally
            {
                this.IsWorking = false;
                // The apply button is re-enabled only if the device still reports that its network
                // settings can be updated.
                this.CommandButtonSettings.IsEnabled = this.Device.UpdateNetworkSettingsFunction.CanExecute && !this.IsWorking;
                this.IsBackNavigationEnabled = true;
            }
        }

        /// <summary>
        /// Needs to be shown in UI to get password from the user. Task will switch from WorkFunctionViewModel
        /// to LoginViewModel which is a child of SidebarWorkFunctionViewModel. When login activate is pressed in login view
        /// will switch from LoginViewModel back to SidebarWorkFunctionViewModel.
        /// </summary>
        /// <returns>A task that will complete after user clicked on login in login view</returns>
        public override Task<SecureString> RequestPasswordAsync()
        {
            // The returned task completes only when the login view raises Finished; it is
            // cancelled if the user cancels the login.
            var loginCompletionSource = new TaskCompletionSource<SecureString>();

            _loginViewModel = new SidebarLoginViewModel(_functionHost, this, Resources.Suite_DeviceServicesView_LabelPasswordRequired, Resources.Suite_DeviceServicesView_ActivateNewSettings);

            // The handler is declared before assignment so the lambda can unsubscribe itself after
            // the first Finished event.
            CancelEventHandler onLoginFinished = null;
            onLoginFinished = (sender, cancelEventArgs) =>
            {
                // A Finished event that arrives after the login view model has been cleared is
                // ignored.
                if (_loginViewModel == null)
                {
                    return;
                }

                _loginViewModel.Finished -= onLoginFinished;
                if (cancelEventArgs.Cancel)
                {
                    loginCompletionSource.TrySetCanceled();
                    return;
                }

                var password = _loginViewModel.Password;
                // Clearing the field before completing the task marks the login as done, so
                // StatusCheckOnLeave restores the description again when this view is left later.
                _loginViewModel = null;
                loginCompletionSource.TrySetResult(password);
            };
            _loginViewModel.Finished += onLoginFinished;

            // Showing the login view deactivates this view; because the login view model is set,
            // StatusCheckOnLeave keeps the edited description.
            _functionHost.SetContent(_loginViewModel, true);
            return loginCompletionSource.Task;
        }

        public ICommand CloseCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        private void Cancel(object o)
        {
            // Resets the edited fields to the device's current values before going back,
            // discarding unsaved changes.
            this.SetProperties(this.Device);
            _functionHost.SetContent(this.PreviousFunctionViewModel, true);
        }

        public void UpdateDeviceDescription(ListItemDeviceViewModel vm, bool force = false)
        {
            this.ItemViewModel = vm;

            base.UpdateDeviceDescription((IPDevice)vm.Device, force);
        }

        public override async Task<Device> RescanAsync(Device device)
        {
            // When hosted by ChangeToolRouteViewModel, navigation back happens before the rescan
            // instead of after it.
            var fHackMoveInUserTreeAfterMingle = _functionHost is ChangeToolRouteViewModel;
            if (fHackMoveInUserTreeAfterMingle)
            {
                this._functionHost.SetContent(this.PreviousFunctionViewModel, true);
            }

            Device newDevice;
            if (ItemViewModel != null)
            {
                // The list item takes the new name before the rescan, so the item shows the
                // updated name while the device is rescanned.
                ItemViewModel.DeviceName = device.Name;
                ItemViewModel.ParentDeviceName = device.Parent?.Name;
                // The core's rescan handler takes the delays the other settings pages give it (2 s before, 10 s of
                // scanning); the reason is not known here.
                newDevice = await RescanHandler(Device, 2, 10, RescanReason.Unknown);
            }
            else
            {
                newDevice = await base.RescanAsync(device);
            }

            if (!fHackMoveInUserTreeAfterMingle)
            {
                this._functionHost.SetContent(this.PreviousFunctionViewModel, true);
            }

            return newDevice;
        }

        protected override void IsActiveChanged()
        {
            base.IsActiveChanged();

            // Leaving this view restores the device description unless a password prompt is open.
            if (!this.IsActive)
            {
                StatusCheckOnLeave();
            }
        }

        protected virtual void StatusCheckOnLeave()
        {
            if (_loginViewModel == null)
            {
                RestoreDeviceDescription();
            }
        }

        protected void RestoreDeviceDescription(bool force = false)
        {
            base.UpdateDeviceDescription(this.Device, force);
        }

        private void CloseToPrevious(object o)
        {
            this._functionHost.SetContent(this.PreviousFunctionViewModel, true);
        }
    }
}
