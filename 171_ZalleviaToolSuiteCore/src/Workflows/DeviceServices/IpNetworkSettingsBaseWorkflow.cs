using System;
using System.Net;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using log4net;

namespace Zallevia.ToolSuite.Core.Workflows.DeviceServices
{
    /// <summary>
    /// Base class for workflows that update IP network settings
    /// </summary>
    public class IpNetworkSettingsBaseWorkflow : DeviceWorkflow
    {
        readonly ILog _logger = LogManager.GetLogger(typeof(IpNetworkSettingsBaseWorkflow));
        public IpNetworkSettingsBaseWorkflow(Func<IPDevice> device) : base(device)
        {
        }

        /// <summary>
        /// Every access goes through the provider and a cast; the provider is typed to return
        /// IPDevice, so the cast matches it.
        /// </summary>
        protected IPDevice Device => (IPDevice)base.Device;

        /// <summary>
        /// Null or new ip address to set (for Dhcp enabling devices, this can be set to make the ip persist in devices memory)
        /// </summary>
        public IPAddress IpAddress { get; set; }

        /// <summary>
        /// Null or new subnet mask to set
        /// </summary>
        public IPAddress SubnetMask { get; set; }

        /// <summary>
        /// Null or new DNS value to set
        /// </summary>
        public IPAddress Dns { get; set; }

        /// <summary>
        /// Null or new Gateway value to set.
        /// </summary>
        public IPAddress Gateway { get; set; }

        /// <summary>
        /// Null if the setting should not be changed
        /// False to disable Dhcp (ip address etc are taken from device)
        /// True to enable Dhcp (ip address is overridden by network settings, subnet mask etc stay the same)
        /// </summary>
        public bool? Dhcp { get; set; }

        /// <summary>
        /// Null or new device name to set
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// fieldbus type, only given on root device of a fieldbus if the fieldbus type should be changed
        /// </summary>
        public string FieldBusType { get; set; }

        /// <summary>
        /// Null or function providing the device password
        /// </summary>
        public Func<Task<SecureString>> RequestPasswordAsync { get; set; }

        /// <summary>
        /// Null or function to perform on the device after the settings was updated
        /// </summary>
        public Func<Device, Task<Device>> RescanAsync { get; set; }

        /// <summary>
        /// Fails if the device offers no update function. The address fields are required only when
        /// neither a name nor a fieldbus type is given, so a rename alone passes with null
        /// addresses.
        /// </summary>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            if (Device.UpdateNetworkSettingsFunction == null)
            {
                await OnFunctionNotSupportedAsync();
                return false;
            }
            if (IpAddress == null || SubnetMask == null ||
                (Device.IsDnsVisible && Dns == null) ||
                (Device.IsGatewayVisible && Gateway == null))
            {
                if (Name == null && FieldBusType == null)
                {
                    await OnParametersInvalidAsync();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the network settings to the device and rescans it afterwards, if a rescan function is set
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The outer finally clears the header password on every exit path, including
            // cancellation and early returns.
            _logger.Info("Update Networksettings on Device:" + Device.Name);


            // we clear the auth infos after Get calls to the device
            // (e.g. in request password or after RescanAsync)
            try
            {
                try
                {
                    // request password to get device object initialized as protected
                    var requestPasswordAsync = RequestPasswordAsync;
                    // The password is set as a header on the device before any write, and an empty
                    // string is used when the provider returns null.
                    if (Device.IsPasswordRequired)
                    {
                        // A device that needs a password but has no provider is reported through
                        // the password-error path, not the write-error path.
                        if (requestPasswordAsync == null)
                            throw new ArgumentException("No password provider set !!");

                        using (var password = await requestPasswordAsync())
                        {
                            SetHeaderPwUpdateNetworkSettingsFunction(Device, password?.ConvertToUnsecureString() ?? string.Empty);
                        }
                    }
                }
                catch (TaskCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.Warn("Requesting password for device:" + Device.Name + " failed", ex);
                    LastError = ex.Message;
                    await OnErrorPasswordRequestAsync(ex.Message);
                    return false;
                }

                // set new param values which are not null
                var builder = new ConnectionStringBuilder(Device.ConnectionString.Name, Device.ConnectionString.Type);

                // replace all parameters
                builder.ReplaceParameters(Device.ConnectionString.Parameters);

                // Without a new address the device's current one is kept, so the string always
                // carries an address.
                var newIp = IpAddress ?? Device.IpAddress;
                builder.AddIpAddress(newIp);

                if (Device.IsDhcpPossible && Dhcp.HasValue)
                {
                    builder.AddDhcp(Dhcp.Value);
                }

                // only if dhcp disabled
                if (Device.IsGatewayVisible && Dhcp.HasValue && !Dhcp.Value && Gateway != null)
                {
                    builder.AddGateway(Gateway);
                }
                if (Dhcp.HasValue && !Dhcp.Value && SubnetMask != null)
                {
                    builder.AddSubnetMask(SubnetMask);
                }
                if (Dhcp.HasValue && !Dhcp.Value && Device.IsDnsVisible && Dns != null)
                {
                    builder.AddDns(Dns);
                }

                // name
                if (Name != null)
                    builder.AddName(Name);

                // field bus type
                if (FieldBusType != null)
                    builder.AddFieldBusType(FieldBusType);

                var connectionString = builder.ToConnectionString();

                // 1. write network settings
                try
                {
                    // The success callback runs before the rescan, so a later rescan failure can
                    // follow a success message.
                    await Device.UpdateNetworkSettingsFunction.WriteCommunicationSettingsAsync(connectionString);
                    await OnSettingsWrittenAsync();
                }
                catch (TaskCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.Warn("Update network settings on device:" + Device.Name + " failed", ex);
                    LastError = ex.Message;
                    await OnErrorWriteSettingsAsync(ex.Message);

                    return false;
                }
                // 2. rescan device
                try
                {
                    var rescanAsync = RescanAsync;
                    if (rescanAsync != null)
                    {
                        // The result of the rescan is ignored here; only an exception counts as
                        // failure.
                        await rescanAsync(Device);
                    }
                }
                catch (TaskCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.Warn("Rescan on device:" + Device.Name + " failed", ex);
                    LastError = ex.Message;
                    await OnErrorRescanAsync(ex.Message);
                    return false;
                }
            }
            finally
            {
                SetHeaderPwUpdateNetworkSettingsFunction(Device, string.Empty);
            }
            return true;
        }

        protected virtual Task OnSettingsWrittenAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnErrorPasswordRequestAsync(string error)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnErrorWriteSettingsAsync(string error)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnErrorRescanAsync(string error)
        {
            return Task.CompletedTask;
        }

        #region Private methods
        /// <summary>
        /// Passing an empty string clears the password stored on the device.
        /// </summary>
        private static void SetHeaderPwUpdateNetworkSettingsFunction(Device device, string pw)
        {
            device.SetDeviceNetworkSettingsHeaderPassword(pw);
        }
        #endregion
    }
}
