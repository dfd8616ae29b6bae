/*
 * Applies new IPv4 settings to a device found through DHCP by answering it with an address
 * assignment. WriteCommunicationSettingsAsync checks the connection string's type and name, then
 * parses the address and the subnet mask, gateway and DNS entries. It validates the address and
 * gateway, and finally runs an AssignIpSequence over the device's DHCP server, local end point and
 * original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.Scan;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Dhcp
{
    public class DhcpNetworkSettingsFunction : IChangeCommunicationSettings
    {
        private readonly DhcpDevice _device;

        public DhcpNetworkSettingsFunction(DhcpDevice device)
        {
            _device = device;
        }

        public KeyValuePair<string, string>[] Headers { get; set; }

        public bool CanExecute => true;
        public event EventHandler CanExecuteChanged;

        public string Name => "Network Settings";

        public Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            if (settings.Type != "IPv4")
            {
                throw new ArgumentException(string.Format(Resources.DeviceServices_CommunicationSettingsTypeIssueText, settings.Type));
            }

            if (settings.Name != "eth0")
            {
                throw new ArgumentException(string.Format(Resources.DeviceServices_CommunicationSettingsNameIssueText, settings.Name, _device.Name));
            }

            IPAddress subnetMask = null;
            IPAddress gateway = null;
            IPAddress dns = null;
            // TryParse leaves a null address when the text does not parse, so bad input reaches
            // the validation below as null rather than throwing here.
            IPAddress.TryParse(settings.Value, out var ipAddress);
            // Keys are matched case-sensitively. Unknown keys are ignored, and a repeated key
            // keeps the last value.
            foreach (var keyValuePair in settings.Parameters.Safe())
            {
                var key = keyValuePair.Key;
                switch (key)
                {
                    case "Subnetmask":
                        IPAddress.TryParse(keyValuePair.Value, out subnetMask);
                        break;
                    case "Gateway":
                        IPAddress.TryParse(keyValuePair.Value, out gateway);
                        break;
                    case "DNS":
                        IPAddress.TryParse(keyValuePair.Value, out dns);
                        break;
                }
            }

            if (!NetworkPropertiesManager.IsIPAddressValid(ipAddress?.ToString(), subnetMask?.ToString(), _device.Service.ServiceProvider, out var ipAddressValidationMessage))
            {
                throw new ArgumentException(ipAddressValidationMessage);
            }

            if (gateway != null && !gateway.Equals(IPAddress.Any))
            {
                if (!InSameSubnet(ipAddress, gateway, subnetMask) || !NetworkPropertiesManager.IsIPAddressValid(gateway.ToString(), subnetMask?.ToString(), _device.Service.ServiceProvider, out var gatewayValidationMessage))
                {
                    throw new ArgumentException(string.Format(Resources.DeviceServices_InvalidGateway, gateway));
                }
            }

            // The all-ones lease time is the DHCP value for an infinite lease, so the assignment
            // does not expire.
            var assignIpSequence = new AssignIpSequence(_device.Service.Server, _device.LocalEndPoint, _device.Message, ipAddress, subnetMask)
            {
                Dns = dns,
                Gateway = gateway,
                IpAddressLeaseTime = uint.MaxValue,
                RenewalTimeValue = uint.MaxValue,
                RebindingTimeValue = uint.MaxValue
            };
            return assignIpSequence.ExecuteAsync();
        }

        private static bool InSameSubnet(IPAddress address1, IPAddress address2, IPAddress subnetMask)
        {
            var mask = ToUint(subnetMask);

            return (ToUint(address1) & mask) == (ToUint(address2) & ToUint(subnetMask));
        }

        private static uint ToUint(IPAddress ipAddress)
        {
            return BitConverter.ToUInt32(ipAddress.GetAddressBytes(), 0);
        }
    }
}
