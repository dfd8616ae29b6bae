/*
 * Updates IP settings on a device without any DHCP hand-off. After a reboot confirmation, it
 * relies on the base workflow to validate parameters, write the connection string and optionally
 * rescan. Each base outcome hook is turned into a message box.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    /// <summary>
    /// Workflow for updating IP network settings of non-Dhcp devices
    /// </summary>
    public class IpNetworkSettingsWorkflow : IpNetworkSettingsBaseWorkflow
    {
        public IpNetworkSettingsWorkflow(Func<IPDevice> getDevice) : base(getDevice)
        {
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            var res = await MessageHandler.ShowMessageAsync(Resources.SuiteCore_PossibleRebootUpdateSetting,
                Resources.SuiteCore_TitleNetworkSettings, SeverityLevel.Information, MessageOptions.OkCancel, MessageOption.Ok);

            if (res == MessageOption.Cancel)
            {
                // Cancelling throws rather than returning false, so it propagates like other
                // cancellations, which the base rethrows.
                throw new TaskCanceledException($"Workflow '{nameof(IpNetworkSettingsBaseWorkflow)}' cancelled!");
            }

            // The base requires IpAddress and SubnetMask, plus Dns or Gateway when the device
            // shows those fields, unless Name or FieldBusType is set.
            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            // Shown right after the write and before any rescan, so success is reported even if
            // the later rescan fails.
            return MessageHandler.ShowMessageAsync(Resources.SuiteCore_UpdateSuccessfulReboot,
                Resources.SuiteCore_TitleNetworkUpdateSuccessful, SeverityLevel.Information);
        }

        protected override Task OnErrorPasswordRequestAsync(string error)
        {
            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            // A protected device reports any write failure as an invalid password. Otherwise a
            // fixed failure text is shown, and the exception message is only logged by the base.
            if (Device.IsPasswordRequired)
            {
                return MessageHandler.ShowMessageAsync(Resources.SuiteCore_ScanPasswordInvalid,
                    Resources.SuiteCore_ScanPasswordInvalid, SeverityLevel.Information);
            }

            return MessageHandler.ShowMessageAsync(Resources.SuiteCore_ScanUpdatingNetworksettingsFailed,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            // Unlike the write error, the rescan error text is passed through to the user
            // unchanged.
            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_ScanDeviceCouldNotBeUpdated, SeverityLevel.Information);
        }
    }
}
