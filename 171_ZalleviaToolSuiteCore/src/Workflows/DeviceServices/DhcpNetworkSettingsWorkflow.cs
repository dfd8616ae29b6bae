using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using Zallevia.Connection.Contract.Device;
using System.Net;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    /// <summary>
    /// Network settings workflow for devices with DHCP support.
    /// After the settings were written, the device is rescanned and the settings are written again to the rescanned device.
    /// </summary>
    public class DhcpNetworkSettingsWorkflow : IpNetworkSettingsBaseWorkflow
    {
        /// <summary>
        /// With a 2000 ms delay and the check retry &gt; 30, the first write loop waits at most
        /// about 32 delays, roughly 64 seconds, before giving up.
        /// </summary>
        private const int MaxDhcpRetries = 30;
        private const int DhcpRetryDelayInMs = 2000;  // DHCP can take a while, so wait a bit between write attempts
        readonly ILog _logger = LogManager.GetLogger(typeof(DhcpNetworkSettingsWorkflow));

        public DhcpNetworkSettingsWorkflow(Func<DhcpDevice> getDhcpDevice) : base(getDhcpDevice)
        {
        }

        /// <summary>
        /// Hides the base Device with a cast; the constructor only accepts a DhcpDevice provider,
        /// so the cast holds as long as that provider returns one.
        /// </summary>
        protected DhcpDevice Device => (DhcpDevice)base.Device;

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            var res = await MessageHandler.ShowMessageAsync(Resources.SuiteCore_PossibleRebootUpdateSetting,
                Resources.SuiteCore_TitleNetworkSettings, SeverityLevel.Information, MessageOptions.OkCancel);

            if (res == MessageOption.Cancel)
            {
                throw new TaskCanceledException($"Workflow '{this.GetType().Name}' cancelled!");
            }

            return await base.PreExecuteAsync(ct);
        }

        protected override Task OnSettingsWrittenAsync()
        {
            return MessageHandler.ShowMessageAsync(Resources.SuiteCore_UpdateSuccessfulReboot,
                Resources.SuiteCore_TitleNetworkUpdateSuccessful, SeverityLevel.Information);
        }

        protected override Task OnErrorWriteSettingsAsync(string error)
        {
            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_TitleUpdateFailed, SeverityLevel.Error);
        }

        protected override Task OnErrorRescanAsync(string error)
        {
            return MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_RescanFailed, Device.Name),
                Resources.SuiteCore_TitleUpdateFailed, SeverityLevel.Error);
        }

        /// <summary>
        /// The 'main' for DHCP is unfortunately very different from the main for base.
        /// - The network settings are written with a few short retries; if that fails, we wait until a new device is provided and try again
        /// - Then we rescan until a device different from the current one is returned
        /// - Finally the settings are written with DHCP disabled to the rescanned device
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The connection string is built from the workflow values only, unlike the base class,
            // which starts from the device's current parameters.
            var builder = new ConnectionStringBuilder();
            builder.AddSubnetMask(SubnetMask);
            if (Dns != null)
                builder.AddDns(Dns);
            if (Gateway != null)
                builder.AddGateway(Gateway);

            builder.AddIpAddress(IpAddress);
            var cs = builder.ToConnectionString();

            int retry = 0;
            IPDevice newDevice;

            // try to write settings; the write is only repeated when a new device is provided,
            // in between we wait and check again

            IPDevice previousDevice = null;

            while (true)
            {
                // Device is read fresh each pass because the provider can hand out a new device
                // object while the loop waits.
                var dhcpDevice = Device;

                // Reference comparison: a write is only attempted on the first pass and whenever a
                // different device object appears, not on every timer tick.
                if (dhcpDevice != previousDevice)
                {
                    previousDevice = dhcpDevice;

                    // First, try to write settings with a short timeout.
                    if (await TryWriteSettingsWithRetryAsync(dhcpDevice, cs, maxRetries: 2, delayMs: 100, ct: ct))
                        break;
                }

                // Reaching this limit counts waiting passes, not write attempts, so a device that
                // never changes gets only one short write burst.
                if (retry > MaxDhcpRetries)
                {
                    await OnErrorWriteSettingsAsync(string.Format(Resources.SuiteCore_DhcpUpdateFailed, Device.Name));
                    return false;
                }

                await Task.Delay(DhcpRetryDelayInMs, ct);
                retry++;
            }

            // Next, rescan. We stay in the rescan loop until the rescan returns a different device.
            retry = 0;
            while (true)
            {
                try
                {
                    // now try to get the ip addr
                    newDevice = await RescanAsync(Device) as IPDevice;
                    // A null or non-IP rescan result ends the workflow at once, without further
                    // retries.
                    if (newDevice == null)
                    {
                        LastError = string.Format(Resources.SuiteCore_RescanFailed, Device.Name);
                        await OnErrorRescanAsync(LastError);
                        return false;
                    }
                    else if (newDevice != Device)
                    {
                        break;
                    }
                    else if (retry > 2)
                    {
                        LastError = "Rescan failed";
                        await OnErrorRescanAsync(LastError);
                        return false;
                    }
                }
                catch (TaskCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    await OnErrorRescanAsync(LastError);
                    return false;
                }

                await Task.Delay(100, ct);
                retry++;
            }

            // and write with non-DHCP device and correct protocol
            try
            {
                // A nested base workflow with Dhcp = false writes the same addresses to the
                // rescanned device so they persist with DHCP disabled; it shares the rescan and
                // password providers.
                var ipNetworkSettingsWorkflow = new IpNetworkSettingsBaseWorkflow(() => newDevice)
                {
                    Dhcp = false,
                    IpAddress = IpAddress,
                    SubnetMask = SubnetMask,
                    Dns = Dns,
                    Gateway = Gateway,
                    RescanAsync = RescanAsync,
                    RequestPasswordAsync = RequestPasswordAsync
                };

                if (!await ipNetworkSettingsWorkflow.ExecuteAsync(ct))
                {
                    LastError = ipNetworkSettingsWorkflow.LastError;
                    await OnErrorPersistSettingsAsync(ipNetworkSettingsWorkflow.LastError);
                    return false;
                }

                await OnSettingsWrittenAsync();
                return true;
            }
            catch (TaskCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                await OnErrorPersistSettingsAsync(LastError);
                return false;
            }
        }

        /// <summary>
        /// Makes maxRetries + 1 attempts in total; with maxRetries 2 and delayMs 100 that is three
        /// writes over about 200 ms. LastError keeps the message of the last failure.
        /// </summary>
        private async Task<bool> TryWriteSettingsWithRetryAsync(
            DhcpDevice device,
            ConnectionString cs,
            int maxRetries,
            int delayMs,
            CancellationToken ct)
        {
            for (int attempt = 0; attempt <= maxRetries; attempt++)
            {
                try
                {
                    await device.UpdateNetworkSettingsFunction.WriteCommunicationSettingsAsync(cs);
                    return true;
                }
                catch (TaskCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    _logger.Error("Setting IP Address via DHCP failed:", ex);

                    // No delay after the final failure, so the caller can move on immediately.
                    if (attempt == maxRetries)
                        return false;

                    await Task.Delay(delayMs, ct);
                }
            }

            return false;
        }

        protected virtual Task OnErrorPersistSettingsAsync(string error)
        {
            return MessageHandler.ShowMessageAsync(error,
                Resources.SuiteCore_TitleUpdateFailed, SeverityLevel.Error);
        }
    }
}
