/*
 * Adds dialogs to the inherited IP network settings workflow for renaming a device. Before
 * execution it shows an OK/Cancel reboot warning, after settings are written a success notice, and
 * on password request, write or rescan failures an error dialog. Every dialog goes through
 * ShowMessageDialogAsync, which runs the optional pre- and post-dialog actions around the dialog
 * service call. Choosing Cancel throws TaskCanceledException, so the base PreExecuteAsync only
 * runs after any other answer.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using log4net;

namespace Zallevia.DeviceServices.View.Workflows
{
    public class DevicenameSettingsUIWorkflow : IpNetworkSettingsWorkflow
    {
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Optional; when null, ShowMessageDialogAsync skips it through the null-conditional call.
        /// </summary>
        private readonly Action _preDialogAction;
        /// <summary>
        /// Optional like the pre-dialog action, and run only after the dialog's result has been
        /// awaited.
        /// </summary>
        private readonly Action _postDialogAction;
        private readonly ILog _logger = LogManager.GetLogger(typeof(DevicenameSettingsUIWorkflow));

        /// <summary>
        /// Initializes a new instance of the DevicenameSettingsUIWorkflow class.
        /// The workflow configures the ip device name given from the user interface interaction
        /// </summary>
        /// <param name="getDevice">Method delegate to return the currently selected device.</param>
        /// <param name="dialogService">Dialog service instance. We should use the "child" version of the IDialogService.</param>
        /// <param name="preDialogAction">Action to be called right before showing a dialog</param>
        /// <param name="postDialogAction">Action to be called right after dialog closes</param>
        public DevicenameSettingsUIWorkflow(
            Func<IPDevice> getDevice,
            IDialogService dialogService,
            Action preDialogAction = null,
            Action postDialogAction = null) : base(getDevice)
        {
            _dialogService = dialogService;
            _preDialogAction = preDialogAction;
            _postDialogAction = postDialogAction;
        }

        // pre-execute callbacks
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            //cancel configuration and skip workflow
            if (await ShowMessageDialogAsync(
                    Resources.Suite_DeviceServicesView_PossibleRebootUpdateSetting,
                    Resources.Suite_DeviceServicesView_DeviceName,
                    DialogIcon.Warning,
                    Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons) == (int) DialogResult.Cancel)
            {
                // Throwing instead of returning false ends the workflow here, before the base
                // pre-execution step is reached.
                throw new TaskCanceledException($"Workflow '{nameof(DevicenameSettingsUIWorkflow)}' cancelled!");
            }
            // Reached for any dialog result other than Cancel, so the base pre-execution result
            // decides whether the workflow continues.
            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            // Success notice after the base has written the settings; it has a single OK button,
            // so its result is not inspected.
            return ShowMessageDialogAsync(
                Resources.Suite_DeviceServicesView_UpdateSuccessful,
                Resources.Suite_DeviceServicesView_TitleRenamingSuccessful,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        protected override Task OnErrorPasswordRequestAsync(string error)
        {
            return ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_ScanDeviceCouldNotBeUpdated,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            // When the device requires a password, any write failure is reported as an invalid
            // password and the error text from the base is not shown.
            if (Device.IsPasswordRequired)
            {
                return ShowMessageDialogAsync(
                    Resources.Suite_DeviceServicesView_ScanPasswordInvalid,
                    Resources.Suite_DeviceServicesView_ScanPasswordInvalid,
                    DialogIcon.Error,
                    DialogButtons.Ok);
            }

            // handle error
            var regex= new Regex(@"the device name .* is not a valid host name", RegexOptions.IgnoreCase);
            // Case-insensitive match: for example "The device name 'my dev' is not a valid host
            // name" is replaced by the localized message formatted with the inherited Name, and
            // any other error is shown unchanged.
            if (regex.IsMatch(error))
            {
                error = string.Format(Resources.Suite_DeviceServicesView_InvalidHostName, Name);
            }
            return ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_DeviceRenamingError,
                DialogIcon.Error,
                DialogButtons.Ok);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            return ShowMessageDialogAsync(
                error,
                Resources.Suite_DeviceServicesView_ScanDeviceCouldNotBeUpdated,
                DialogIcon.Warning,
                DialogButtons.Ok);
        }

        /// <summary>
        /// Show a dialog. Already calls the pre- and post-dialog actions.
        /// </summary>
        private async Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons)
        {
            // Runs before the dialog opens; if the dialog service throws, the post-dialog action
            // below is not reached.
            _preDialogAction?.Invoke();
            var result = await _dialogService.ShowMessageDialogAsync(message, caption, icon, buttons);
            _postDialogAction?.Invoke();
            // Returns the dialog's button result as an int, which PreExecuteAsync compares against
            // DialogResult.Cancel.
            return result;
        }
    }
}
