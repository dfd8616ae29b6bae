/*
 * Shows and applies the network settings of one scanned IP device, and goes back to the scan list
 * to rescan after a change. The Apply button runs ApplyAsync. ApplyAsync locks the button and back
 * navigation and calls the base UpdateNetworkSettingsAsync with the values entered in the base
 * class. When a password is needed, RequestPasswordAsync shows a ScanPasswordDialogViewModel and
 * turns a declined dialog into a TaskCanceledException. RescanAsync hands control back to the scan
 * function host, with the stored list item, so that the device can be found again.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using Zallevia.DeviceServices.View.ViewModels.Controls;
using Zallevia.DeviceServices.View.ViewModels.DeviceServiceBaseViewModels;
using Zallevia.DeviceServices.Model;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ScanNetworkSettingViewModel : NetworkSettingsViewModelBase
    {
        private readonly IScanFunctionHost _scanFunctionHost;
        private readonly SystemInstances _systemInstances;
        private ScanlistViewModel.DeviceItem _deviceVm;
        private bool _isWorking;

        public ScanNetworkSettingViewModel(SystemInstances systemInstances, IPDevice device,
            ScanlistViewModel.DeviceItem deviceVm,
            IFunctionViewModel previousFunctionViewModel, IScanFunctionHost scanFunctionHost) :
            base(scanFunctionHost, previousFunctionViewModel, device,
                systemInstances.DialogService, HomeAutomationIds.ScanNetworkSettingsId)
        {
            _systemInstances = systemInstances;
            _deviceVm = deviceVm;
            _scanFunctionHost = scanFunctionHost;
            PreviousFunctionViewModel = previousFunctionViewModel;

            Title = Resources.Suite_ScanNetworkSettingTitle;

            // _isWorking is always false while the constructor runs, so only CanExecute and
            // CanApply decide here. This value is taken once and is not updated later by this
            // constructor.
            var isEnabled = Device.UpdateNetworkSettingsFunction.CanExecute && !_isWorking && CanApply;

            CommandButtonSettings = new CommandButtonSettings
            {
                IsHeroStyle = true,
                IsEnabled = isEnabled,
                IsVisible = true,
                AutomationId = DeviceServiceAutomationIds.DeviceActionsNameApplyId,
                Title = Resources.Suite_Apply,
                ActivateCommand = new RelayCommand(HeroActivateAction)
            };
        }

        /// <summary>
        /// The task is not awaited, so this command handler returns at once, and
        /// ApplyExceptionHandler deals with whatever the task ends with.
        /// </summary>
        private void HeroActivateAction(object obj)
        {
            ApplyAsync().ApplyExceptionHandler();
        }

        public override async Task ApplyAsync()
        {
            // With no device the method does nothing, and the button and navigation stay as they
            // were.
            if (Device != null)
            {
                try
                {
                    // The flag and the two UI locks are set before the await, so the user cannot
                    // press Apply again or navigate away while the update runs.
                    _isWorking = true;

                    CommandButtonSettings.IsEnabled = false;
                    IsBackNavigationEnabled = false;

                    await UpdateNetworkSettingsAsync(NewSubnetMask, NewIpAddress, NewDNS, NewGateway, NewDHCPEnabled, null);

                    return;
                }
                catch
                {
                    return;
                }
                finally
                {
                    // The flag is cleared first, so !_isWorking on the next line is always true,
                    // and only CanExecute decides whether Apply is enabled again.
                    _isWorking = false;

                    CommandButtonSettings.IsEnabled = Device.UpdateNetworkSettingsFunction.CanExecute && !_isWorking;
                    IsBackNavigationEnabled = true;
                }
            }
        }

        public override async Task<SecureString> RequestPasswordAsync()
        {
            var pwCheck = new ScanPasswordDialogViewModel();
            await _systemInstances.DialogService.ShowCustomDialogAsync(pwCheck);
            // Closing the dialog any way but OK leaves DialogOK false. Callers then get a
            // cancellation instead of a null or empty password.
            if (!pwCheck.DialogOK)
                throw new TaskCanceledException();

            return pwCheck.Password;
        }

        public override async Task<Device> RescanAsync(Device device)
        {
            // Sets the host's content back to the view model this one was opened from before
            // awaiting the host's scan for the stored device item. It always returns null instead
            // of a device.
            _scanFunctionHost.SetContent(PreviousFunctionViewModel, true);
            await _scanFunctionHost.ScanForDeviceAfterReboot(_deviceVm, 10);
            return null;
        }

        public override void SetFocus()
        {
            _functionHost.InitFocusToHeroButton();
        }

        protected override void Dispose(bool disposing)
        {
            // Device is cleared before the base disposal runs.
            this.Device = null;
            base.Dispose(disposing);
        }
    }
}
