/*
 * Renames a scanned IP device. The hero Apply button starts ApplyAsync, which locks the button and
 * back navigation, sends only the new name through the base class's UpdateDevicenameAsync, and
 * then restores both. RequestPasswordAsync and RescanAsync override base hooks: one gets a
 * password from a dialog, the other hands the host back to the previous function and rescans for
 * the device after it reboots. When the view becomes inactive, the device description is
 * refreshed.
 */
using System;
using System.Net.Sockets;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DeviceServiceBaseViewModels;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.IO;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.AutomationIds;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ScanDeviceNameViewModel : NetworkSettingsViewModelBase
    {
        #region Fields

        private ScanlistViewModel.DeviceItem _deviceVm;
        private readonly IScanFunctionHost _scanFunctionHost;
        private bool _isWorking;
        private readonly SystemInstances _systemInstances;

        #endregion Fields

        #region Ctor
        public ScanDeviceNameViewModel(IPDevice device, ScanlistViewModel.DeviceItem deviceVm, IFunctionViewModel previousFunctionViewModel,
            IScanFunctionHost scanFunctionHost, SystemInstances systemInstances) : base(scanFunctionHost, previousFunctionViewModel, device,systemInstances.DialogService, HomeAutomationIds.ScanChangeDeviceNameId)
        {
            _systemInstances = systemInstances;
            _deviceVm = deviceVm;
            _scanFunctionHost = scanFunctionHost;
            PreviousFunctionViewModel = previousFunctionViewModel;
            Title = Properties.Resources.Suite_ScanDeviceName;

            // This is evaluated only once, while _isWorking is still false, so the initial enabled
            // state depends only on the device function.
            var canExecute = Device.UpdateNetworkSettingsFunction.CanExecute && !_isWorking;

            CommandButtonSettings = new CommandButtonSettings
            {
                IsHeroStyle = true,
                IsEnabled = canExecute,
                IsVisible = true,
                AutomationId = DeviceServiceAutomationIds.DeviceActionsNameApplyId,
                Title = Properties.Resources.Suite_Apply,
                ActivateCommand = new RelayCommand((obj) => HeroActivateAction(obj))
            };
        }

        #endregion
        
        #region Methods

        private void HeroActivateAction(object obj)
        {
            // The task is not awaited; ApplyExceptionHandler is attached to it instead.
            ApplyAsync().ApplyExceptionHandler();
        }

        public override async Task ApplyAsync()
        {
            // With no device, nothing is locked or sent.
            if (Device != null)
            {
                try
                {
                    // Locking before the await blocks a second click or navigating back while the
                    // update runs.
                    _isWorking = true;
                    CommandButtonSettings.IsEnabled = false;
                    IsBackNavigationEnabled = false;

                    // Only the last argument, the new name, is supplied; every other setting is
                    // passed as null.
                    await UpdateDevicenameAsync(null, null, null, null, null, NewDeviceName);
                }
                catch
                {
                    //Prevents the async void makes the App Crash
                }
                finally
                {
                    // This runs after success or failure, so the button and navigation are never
                    // left locked; with _isWorking now false, enablement again reduces to
                    // CanExecute.
                    _isWorking = false;
                    CommandButtonSettings.IsEnabled =
                        Device.UpdateNetworkSettingsFunction.CanExecute && !_isWorking;
                    IsBackNavigationEnabled = true;
                }
            }
        }


        #region DeviceNetworkSettingsViewModelBase Overrides

        public override async Task<SecureString> RequestPasswordAsync()
        {
            var pwCheck = new ScanPasswordDialogViewModel();
            await _systemInstances.DialogService.ShowCustomDialogAsync(pwCheck);
            // A dialog that is not confirmed ends the request instead of returning a password.
            if (!pwCheck.DialogOK)
            {
                //TaskCanceledException is needed to indicate that the return of the task is invalid and needs to be resolved.
                throw new TaskCanceledException();
            }
            return pwCheck.Password;
        }

        public override async Task<Device> RescanAsync(Device device)
        {
            // The host shows the previous function before the rescan starts.
            _scanFunctionHost.SetContent(PreviousFunctionViewModel, true);
            await _scanFunctionHost.ScanForDeviceAfterReboot(_deviceVm, 15);
            // This asks WPF to re-query CanExecute on commands after the rescan.
            CommandManager.InvalidateRequerySuggested();
            // No device is returned to the caller.
            return null;
        }

        protected override void IsActiveChanged()
        {
            base.IsActiveChanged();

            // The check runs only on deactivation, not on activation.
            if (IsActive == false)
            {
                StatusCheckOnLeave();
            }
        }

        private void StatusCheckOnLeave()
        {
            UpdateDeviceDescription(Device, false);
        }
        #endregion


        #endregion //Methods              
    }
}
