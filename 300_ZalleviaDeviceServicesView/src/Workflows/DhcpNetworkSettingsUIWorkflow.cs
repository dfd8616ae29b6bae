/*
 * Adds dialogs to the inherited DHCP network settings workflow: an OK/Cancel reboot warning before
 * execution, a success notice mentioning a reboot once settings are written, and error dialogs for
 * write, rescan and persist failures. Dialogs go straight to the dialog service, without pre- or
 * post-dialog actions. Cancel throws TaskCanceledException, so base pre-execution runs only after
 * any other answer.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;

namespace Zallevia.DeviceServices.View.Workflows
{
    public class DhcpNetworkSettingsUIWorkflow : DhcpNetworkSettingsWorkflow
    {
        private readonly IDialogService _dialogService;

        /// <summary>
        /// Initializes a new instance of the <see cref="DhcpNetworkSettingsUIWorkflow"/> class.
        /// </summary>
        /// <param name="getDhcpDevice">Method delegate to return the corresponding DHCP device.</param>
        /// <param name="dialogService">Dialog service instance.</param>
        public DhcpNetworkSettingsUIWorkflow(
            System.Func<DhcpDevice> getDhcpDevice,
            IDialogService dialogService)
            : base(getDhcpDevice)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// Pre-execute callback.
        /// </summary>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            var result = await _dialogService.ShowMessageDialogAsync(
                Resources.Suite_DeviceServicesView_PossibleRebootUpdateSetting,
                Resources.Suite_DeviceServicesView_TitleNetworkSettings,
                DialogIcon.Warning,
                Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons);

            //cancel configuration and skip workflow
            if (result == (int) DialogResult.Cancel)
            {
                // The exception stops the workflow before the base pre-execution step runs.
                throw new System.Threading.Tasks.TaskCanceledException($"Workflow '{nameof(IpNetworkSettingsWorkflow)}' cancelled!");
            }

            // Only reached when the warning was not cancelled; the base result then decides
            // whether execution continues.
            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            // Shown with a single OK button after the base reports the settings as written.
            return _dialogService.ShowMessageDialogAsync(
                Resources.Suite_DeviceServicesView_UpdateSuccessfulReboot,
                Resources.Suite_DeviceServicesView_TitleNetworkUpdateSuccessful,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            // Write errors are shown with the text supplied by the base.
            return _dialogService.ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_TitleUpdateFailed,
                DialogIcon.Error,
                DialogButtons.Ok);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            // Rescan failures ignore the error text and show the localized message formatted with
            // the device's name.
            return _dialogService.ShowMessageDialogAsync(
                string.Format(Resources.Suite_DeviceServicesView_RescanFailed, Device.Name),
                Resources.Suite_DeviceServicesView_TitleUpdateFailed,
                DialogIcon.Error,
                DialogButtons.Ok);
        }

        protected override Task OnErrorPersistSettingsAsync(string error)
        {
            // Persist errors are shown verbatim under the same failure title as write errors.
            return _dialogService.ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_TitleUpdateFailed,
                DialogIcon.Error,
                DialogButtons.Ok);
        }
    }
}
