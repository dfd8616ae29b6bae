/*
 * Changes a device's fieldbus type through the base network-settings workflow after the user
 * confirms a possible reboot. Every outcome hook shows its message through ShowMessageDialogAsync,
 * which runs the optional pre- and post-dialog callbacks given to the constructor around each
 * dialog. The initial confirmation prompt goes straight to MessageHandler and does not run those
 * callbacks. The write-error hook applies the same password and invalid-host-name handling as the
 * rename workflow.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    /// <summary>
    ///  Workflow to change configured fieldbus type
    /// </summary>
    public class FieldBusSettingsWorkflow : IpNetworkSettingsBaseWorkflow
    {
        /// <summary>
        /// Both actions are optional; when null, the call is skipped.
        /// </summary>
        private readonly Action _preDialogAction;
        private readonly Action _postDialogAction;

        public FieldBusSettingsWorkflow(Func<IPDevice> getDevice, Action preDialogAction = null, Action postDialogAction = null) : base(getDevice)
        {
            _preDialogAction = preDialogAction;
            _postDialogAction = postDialogAction;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            var res = await MessageHandler.ShowMessageAsync(Resources.SuiteCore_PossibleRebootUpdateSetting,
                Resources.SuiteCore_FieldbusType, SeverityLevel.Information, MessageOptions.OkCancel, MessageOption.Ok);

            if (res == MessageOption.Cancel)
            {
                // Throwing instead of returning false matches the base MainExecuteAsync, which
                // rethrows TaskCanceledException.
                throw new TaskCanceledException($"Workflow '{nameof(DevicenameSettingsWorkflow)}' cancelled!");
            }

            // Incomplete IP settings pass the base check only when FieldBusType or Name is set, so
            // a fieldbus-only change needs FieldBusType assigned before execution.
            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            // Called by the base right after a successful write and before the optional rescan.
            return ShowMessageDialogAsync(Resources.SuiteCore_UpdateSuccessful,
                Resources.SuiteCore_FieldbusChangeSuccessful, SeverityLevel.Information);
        }

        protected override Task OnErrorPasswordRequestAsync(string error)
        {
            return ShowMessageDialogAsync(error,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            // A password-protected device reports every write failure as an invalid password,
            // ignoring the error text.
            if (Device.IsPasswordRequired)
            {
                return ShowMessageDialogAsync(Resources.SuiteCore_ScanPasswordInvalid,
                    Resources.SuiteCore_ScanPasswordInvalid, SeverityLevel.Error);
            }

            // The timeout bounds the regex; a match is replaced by the invalid-host-name resource
            // formatted with Name, which may be null here.
            if (Regex.IsMatch(error, "the device name .* is not a valid host name", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(300)))
            {
                error = string.Format(Resources.SuiteCore_InvalidHostName, Name);
            }

            return ShowMessageDialogAsync(error,
                Resources.SuiteCore_FieldbusChangeError, SeverityLevel.Error);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            return ShowMessageDialogAsync(error,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }

        /// <summary>
        /// Invokes the optional action before and the optional action after showing the message dialog.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="severity"></param>
        /// <returns></returns>
        protected async Task ShowMessageDialogAsync(string message, string caption, SeverityLevel severity)
        {
            // Runs immediately before the dialog is awaited.
            _preDialogAction?.Invoke();

            await MessageHandler.ShowMessageAsync(message, caption, severity);

            // Runs only once the dialog completes; an exception from ShowMessageAsync bypasses it.
            _postDialogAction?.Invoke();
        }

    }
}
