/*
 * Holds editable string copies of a scanned device's network settings, filled from that device at
 * construction, for passing to the update-settings messages. Those messages turn the address
 * strings back into IPAddress values with IPAddress.Parse.
 */
using System.Net;
using Zallevia.Scan.Protocol.NFSNetscan.Messages;

namespace Zallevia.Scan.Protocol.NFSNetscan
{
    public class IpConfiguration
    {
        public string IPAddress { get; set; }

        public string SubnetMask { get; set; }

        public string Gateway { get; set; }

        public string DNS { get; set; }

        public ushort Port { get; set; }

        public IpMode IpMode { get; set; }

        public string Password { get; set; }

        public IpConfiguration(NfsNetscanDevice scannedDevice)
        {
            IPAddress = scannedDevice.IpAddress.ToString();
            SubnetMask = scannedDevice.SubnetMask.ToString();
            Gateway = scannedDevice.Gateway.ToString();
            // DNS stays null when the device reported none, as for version 1 devices, whose DNS is
            // never set.
            DNS = scannedDevice.DNS != null ? scannedDevice.DNS.ToString() : null;
            Port = scannedDevice.Port;
            IpMode = scannedDevice.IpMode;
            // Password starts empty and is sent as-is in both password fields of the update
            // message unless the caller sets it.
            Password = string.Empty;
        }
    }
}
