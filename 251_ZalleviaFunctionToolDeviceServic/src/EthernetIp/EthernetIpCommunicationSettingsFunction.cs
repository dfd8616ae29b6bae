/*
 * Writes a new device name and, for CMMT and EMCT device types, DHCP, static addressing and
 * fieldbus configuration to an EtherNet/IP device found by a scan. WriteCommunicationSettingsAsync
 * reads the values from the connection string's parameters, opens a session at the device's
 * current address and hands off to UpdateDeviceSettings. UpdateDeviceSettings checks the device
 * type and writes the name. It then lets ProcessNetworkDeviceAsync write the network settings and
 * reconnect at the new address, and finally saves and, if needed, resets the device. The
 * _currentSessionKey field follows whichever session is open, so the final unregister closes the
 * right one.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.SDK;
using log4net;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.EthernetIp
{
    /// <summary>
    /// Device function attached to each device the scan builds; it always reports itself executable
    /// and is identified by the fixed name below.
    /// </summary>
    public class EthernetIpCommunicationSettingsFunction : IChangeCommunicationSettings
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(EthernetIpCommunicationSettingsFunction));
        private readonly IDevice _device;
        private readonly IEthernetIpServiceWrapper _ethernetIpServiceWrapper;
        /// <summary>
        /// Key of the session currently open on the device; it changes when
        /// ProcessNetworkDeviceAsync closes the first session and opens one at the new address, and
        /// the outer finally unregisters whatever it holds at that point.
        /// </summary>
        private string _currentSessionKey;

        public EthernetIpCommunicationSettingsFunction(
            IEthernetIpServiceWrapper ethernetIpServiceWrapper,
            IDevice device)
        {
            _device = device;
            _ethernetIpServiceWrapper = ethernetIpServiceWrapper;
        }

        public KeyValuePair<string, string>[] Headers { get; set; }

        public bool CanExecute => true;

        #region IDeviceFunction
        public event EventHandler CanExecuteChanged;

        public string Name => "Network Settings";
        #endregion

        public async Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            try
            {
                // The keys read below match those the scan writes into the connection string, so
                // settings from a scanned device can be written back unchanged.
                var parameters = settings.Parameters.Safe().ToArray();

                // Necessary settings
                string newDeviceName = GetParameterValue(parameters, "DeviceName");
                // An empty or missing device name stops the write before any session is opened.
                if (string.IsNullOrEmpty(newDeviceName))
                {
                    throw new ArgumentException("DeviceName");
                }
                // Only a value bool.TryParse accepts as true enables DHCP: "True" or "true" gives
                // true, while a missing key (null) or "yes" fails to parse and gives false.
                bool dhcpEnabled = bool.TryParse(GetParameterValue(parameters, "DHCP"), out var result) && result;
                // The connection string's Value is the address to set, not the one used to reach
                // the device.
                string ipAddress = settings.Value;
                string subnetMask = GetParameterValue(parameters, "Subnetmask");
                string gateway = GetParameterValue(parameters, "Gateway");

                // Not settable via dialog (determined by scan)
                string deviceType = GetParameterValue(parameters, "DeviceType");

                // Only settable in case of MP device
                string fieldBusType = GetParameterValue(parameters, "FieldbusType");

                // The session is opened at the device's existing address, taken from its first
                // connection string.
                string sessionKey = await _ethernetIpServiceWrapper.RegisterSessionAsync(_device.ConnectionStrings[0].Value);
                _currentSessionKey = sessionKey;
                try
                {
                    sessionKey = await UpdateDeviceSettings(
                        sessionKey,
                        newDeviceName,
                        deviceType,
                        dhcpEnabled,
                        ipAddress,
                        subnetMask,
                        gateway,
                        fieldBusType);
                }
                finally
                {
                    // Unregisters the field rather than the local key, so after a reconnect it
                    // closes the session at the new address.
                    await _ethernetIpServiceWrapper.UnregisterSessionAsync(_currentSessionKey);
                }
            }
            catch (Exception exception)
            {
                _logger.Error("Error during 'WriteCommunicationSettingsAsync.", exception);
                // Logs and rethrows with the original stack so callers still see the failure.
                throw;
            }
        }

        /// <summary>
        /// Returns the key of the session open when it finishes, which differs from the input key
        /// for CMMT and EMCT types because of the reconnect.
        /// </summary>
        private async Task<string> UpdateDeviceSettings(
            string sessionKey,
            string newDeviceName,
            string deviceType,
            bool dhcpEnabled,
            string ipAddress,
            string subnetMask,
            string gateway,
            string fieldBusType)
        {
            bool resetDevice = false;

            string currentDeviceType = await _ethernetIpServiceWrapper.ReadDeviceTypeAsync(sessionKey);
            // deviceType must be non-null; the check runs before any write, so a device whose type
            // no longer matches the scanned one is left untouched.
            if (!deviceType.Equals(currentDeviceType, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Network configuration obsolete. Rescan required.");
            }

            await _ethernetIpServiceWrapper.WriteDeviceNameAsync(sessionKey, newDeviceName);

            // Some PSS specific
            if (deviceType.StartsWith("CMMT") || deviceType.StartsWith("EMCT"))
            {
                // A fieldbus value Enum.TryParse cannot read, including null, falls back to
                // Ethernet.
                FieldbusType fieldBusEnum = Enum.TryParse(fieldBusType, out FieldbusType result) ? result : FieldbusType.Ethernet;
                (bool shouldResetDevice, string keyAfterProcessingNetworkDevice) = await ProcessNetworkDeviceAsync(
                    sessionKey,
                    deviceType,
                    dhcpEnabled,
                    ipAddress,
                    subnetMask,
                    gateway,
                    fieldBusEnum
                    );

                sessionKey = keyAfterProcessingNetworkDevice;
                // Updated at once so that if saving or resetting fails, the outer finally still
                // unregisters the new session.
                _currentSessionKey = sessionKey;
                resetDevice = shouldResetDevice;
            }

            int saveParamsState = await _ethernetIpServiceWrapper.SaveParametersAsync(sessionKey);
            // Any non-zero state from the save counts as failure, and the reset below is then
            // skipped.
            if (saveParamsState != 0)
            {
                throw new InvalidOperationException($"Could not save parameters. State '{saveParamsState}'");
            }

            // A reset is only requested when the RTE configuration was changed.
            if (resetDevice)
            {
                await _ethernetIpServiceWrapper.ResetDeviceAsync(sessionKey);
            }

            return sessionKey;
        }

        /// <summary>
        /// Returns whether a reset is needed and the key of a new session opened at ipAddress after
        /// the old one is unregistered.
        /// </summary>
        private async Task<(bool, string)> ProcessNetworkDeviceAsync(
            string sessionKey,
            string deviceType,
            bool dhcpEnabled,
            string ipAddress,
            string subnetMask,
            string gateway,
            FieldbusType fieldBusType)
        {
            bool resetDevice = false;

            // change rte configuration only for combo (MP) devices
            if (deviceType.Contains("-MP-"))
            {
                // RTE configuration is written only when it differs from the device's current
                // value, so an unchanged fieldbus type never triggers a reset.
                FieldbusType rteConfigurationCurrent = await _ethernetIpServiceWrapper.ReadRteConfigurationAsync(sessionKey);
                if (fieldBusType != rteConfigurationCurrent)
                {
                    await _ethernetIpServiceWrapper.WriteRteConfigurationAsync(sessionKey, fieldBusType);
                    resetDevice = true;
                }
            }

            await _ethernetIpServiceWrapper.WriteDhcpEnabledAsync(sessionKey, dhcpEnabled);

            // Static address, mask and gateway are written only with DHCP off.
            if (!dhcpEnabled)
            {
                await _ethernetIpServiceWrapper.WriteNetworkSettingsAsync(sessionKey, ipAddress, subnetMask, gateway);
            }

            // Device needs to reinitialize - session will be closed anyway.
            await _ethernetIpServiceWrapper.UnregisterSessionAsync(sessionKey);

            // The new session targets the requested address even when DHCP is on.
            sessionKey = await _ethernetIpServiceWrapper.RegisterSessionAsync(ipAddress);
            return (resetDevice, sessionKey);
        }

        /// <summary>
        /// Key comparison is ordinal and case-sensitive; when no key matches, FirstOrDefault yields
        /// a default pair whose Value is null.
        /// </summary>
        private static string GetParameterValue(IEnumerable<KeyValuePair<string, string>> parameters, string key)
        {
            return parameters.Safe().FirstOrDefault(i => i.Key.Equals(key)).Value;
        }
    }
}
