/*
 * Renames a device by asking the user to confirm a possible reboot and then letting the base
 * network-settings workflow check parameters, write the connection string and optionally rescan.
 * Each outcome hook of the base is mapped to a message box. Cancelling the confirmation throws
 * TaskCanceledException instead of returning false. The write-error hook rewrites a device's
 * invalid-host-name error into a localized message that names the requested Name.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Text.RegularExpressions;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    /// <summary>
    /// Workflow to set devicename and FQDN
    /// </summary>
    public class DevicenameSettingsWorkflow : IpNetworkSettingsBaseWorkflow
    {
        public DevicenameSettingsWorkflow(Func<IPDevice> getDevice) : base(getDevice)
        {
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            var res = await MessageHandler.ShowMessageAsync(Resources.SuiteCore_PossibleRebootUpdateSetting,
                Resources.SuiteCore_DeviceName, SeverityLevel.Information, MessageOptions.OkCancel, MessageOption.Ok);

            if (res == MessageOption.Cancel)
            {
                // Throwing keeps cancellation distinct from a failed precondition; the base
                // MainExecuteAsync likewise rethrows TaskCanceledException instead of reporting
                // it.
                throw new TaskCanceledException($"Workflow '{nameof(DevicenameSettingsWorkflow)}' cancelled!");
            }

            // The base check accepts incomplete IP settings only when Name or FieldBusType is set,
            // so a rename that supplies just Name passes.
            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            // The base calls this right after the write succeeds and before any rescan, so this
            // message appears even if the rescan then fails.
            return MessageHandler.ShowMessageAsync(Resources.SuiteCore_UpdateSuccessful,
                Resources.SuiteCore_TitleRenamingSuccessful, SeverityLevel.Information);
        }

        protected override Task OnErrorPasswordRequestAsync(string error)
        {
            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            // For a password-protected device, any write failure is reported as an invalid
            // password and the device's own error text is dropped.
            if (Device.IsPasswordRequired)
            {
                return MessageHandler.ShowMessageAsync(Resources.SuiteCore_ScanPasswordInvalid,
                    Resources.SuiteCore_ScanPasswordInvalid, SeverityLevel.Error);
            }

            // The 300 ms timeout bounds the match on long texts. A case-insensitive hit such as
            // "The device name foo is not a valid host name" is replaced by the resource text
            // formatted with the requested Name.
            if (Regex.IsMatch(error, "the device name .* is not a valid host name", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(300)))
            {
                error = string.Format(Resources.SuiteCore_InvalidHostName, Name);
            }

            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_DeviceRenamingError, SeverityLevel.Error);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }
    }
}
