/*
 * Adds dialogs to the inherited IP network settings workflow: an OK/Cancel reboot warning before
 * execution, a success notice mentioning a reboot once settings are written, and error dialogs for
 * password request, write and rescan failures. Dialogs go straight to the dialog service. Choosing
 * Cancel throws TaskCanceledException, so base pre-execution runs only after any other answer.
 * Write failures are reported as an invalid password when the device requires one, and otherwise
 * as a fixed localized message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using log4net;

namespace Zallevia.DeviceServices.View.Workflows
{
    public class IpNetworkSettingsUIWorkflow : IpNetworkSettingsWorkflow
    {
        private readonly IDialogService _dialogService;
        private readonly ILog _logger = LogManager.GetLogger(typeof(IpNetworkSettingsUIWorkflow));

        /// <summary>
        /// Initializes a new instance of the IpNetworkSettingsUIWorkflow class.
        /// The workflow configures the ip settings given from the user interface interaction
        /// </summary>
        /// <param name="getDevice">Method delegate to return the currently selected device.</param>
        /// <param name="dialogService">Dialog service instance. We should use the "child" version of the IDialogService.</param>
        public IpNetworkSettingsUIWorkflow(
            Func<IPDevice> getDevice,
            IDialogService dialogService) : base(getDevice)
        {
            _dialogService = dialogService;
        }

        // pre-execute callbacks
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            //cancel configuration and skip workflow
            if (await _dialogService.ShowMessageDialogAsync(
                    Resources.Suite_DeviceServicesView_PossibleRebootUpdateSetting,
                    Resources.Suite_DeviceServicesView_TitleNetworkSettings,
                    DialogIcon.Warning,
                    Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons) == (int) DialogResult.Cancel)
            {
                // Throwing instead of returning false stops the workflow before the base
                // pre-execution step is reached.
                throw new TaskCanceledException($"Workflow '{nameof(IpNetworkSettingsWorkflow)}' cancelled!");
            }
            // Reached for any dialog result other than Cancel; the base result then decides
            // whether the workflow continues.
            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            // Success notice with a single OK button, so its result is not inspected.
            return _dialogService.ShowMessageDialogAsync(
                Resources.Suite_DeviceServicesView_UpdateSuccessfulReboot,
                Resources.Suite_DeviceServicesView_TitleNetworkUpdateSuccessful,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        protected override Task OnErrorPasswordRequestAsync(string error)
        {
            // The error text from the base is shown as the message under the "could not be
            // updated" title.
            return _dialogService.ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_ScanDeviceCouldNotBeUpdated,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            // When the device requires a password, any write failure is reported as an invalid
            // password, using the same text as message and caption.
            if (Device.IsPasswordRequired)
            {
                return _dialogService.ShowMessageDialogAsync(
                    Resources.Suite_DeviceServicesView_ScanPasswordInvalid,
                    Resources.Suite_DeviceServicesView_ScanPasswordInvalid,
                    DialogIcon.Warning,
                    DialogButtons.Ok);
            }
            // Other write failures show a fixed localized message, so the error text from the base
            // is not displayed.
            return _dialogService.ShowMessageDialogAsync(
                Resources.Suite_DeviceServicesView_ScanUpdatingNetworksettingsFailed,
                Resources.Suite_DeviceServicesView_ScanDeviceCouldNotBeUpdated,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            // Rescan errors are shown verbatim under the same title as the password request
            // errors.
            return _dialogService.ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_ScanDeviceCouldNotBeUpdated,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }
    }
}
