/*
 * Turns one received DHCP message into a device that can be shown and configured. The constructor
 * keeps the service, end points and message, and names the device after the host name option. It
 * then builds a DHCP connection string keyed by the client's hardware address, with parameters
 * describing the request. Finally it attaches a network settings function, which later assigns an
 * address through the same service, end point and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.Scan.Net.Dhcp;

namespace Zallevia.FunctionTool.DeviceServices.Dhcp
{
    public class DhcpDevice : Device
    {
        public DhcpDevice(DhcpService dhcpService, IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, DhcpMessage message)
        {
            Service = dhcpService;
            LocalEndPoint = localEndPoint;
            RemoteEndPoint = remoteEndPoint;
            Message = message;

            Name = message.Options.HostName;
            Type = Resources.DeviceServices_Unknown;
            // Must run after the end points and message are assigned, because
            // GetConnectionParameters reads them.
            var connectionParameters = GetConnectionParameters();

            var hardwareAddress = ToHardwareAddressString(message.ClientHardwareAddress);
            var connectionString = new ConnectionString("eth0", "DHCP", hardwareAddress, connectionParameters);
            AddConnectionString(connectionString);

            AdditionalInformation = new KeyValuePair<string, string>[0];

            AddDeviceFunction(new DhcpNetworkSettingsFunction(this));
        }

        /// <summary>
        /// Fixed entries come first. ServerIdentifier, Subnetmask and ParameterRequestList are
        /// added only when the message carries them, so consumers must not expect a fixed count or
        /// order of keys.
        /// </summary>
        private KeyValuePair<string, string>[] GetConnectionParameters()
        {
            var keyValuePairs = new List<KeyValuePair<string, string>>();

            var hardwareAddress = ToHardwareAddressString(Message.ClientHardwareAddress);
            keyValuePairs.Add(new KeyValuePair<string, string>("MAC", hardwareAddress));
            keyValuePairs.Add(new KeyValuePair<string, string>("DeviceType", Resources.DeviceServices_Unknown));
            var options = Message.Options;
            keyValuePairs.Add(new KeyValuePair<string, string>("DHCPMessageType", options.MessageType.ToString()));
            keyValuePairs.Add(new KeyValuePair<string, string>("ClientIpAddress", Message.ClientIpAddress.ToString()));
            if (Message.Options.ServerIdentifier != null)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>("ServerIdentifier", Message.Options.ServerIdentifier.ToString()));
            }
            keyValuePairs.Add(new KeyValuePair<string, string>("LocalIpAddress", LocalEndPoint.Address.ToString()));
            keyValuePairs.Add(new KeyValuePair<string, string>("RemoteIpAddress", RemoteEndPoint.Address.ToString()));
            keyValuePairs.Add(new KeyValuePair<string, string>("TransactionId", Message.TransactionId.ToString()));
            var subnetMask = options.SubnetMask;
            if (subnetMask != null)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>("Subnetmask", subnetMask.ToString()));
            }
            var parameterRequestList = options.ParameterRequestList;
            if (parameterRequestList != null)
            {
                // Joins the ToString form of each requested option with commas and no spaces.
                keyValuePairs.Add(new KeyValuePair<string, string>("ParameterRequestList", string.Join(",", parameterRequestList.Select(p=>p.ToString()))));
            }

            return keyValuePairs.ToArray();
        }

        public IPEndPoint LocalEndPoint { get; }
        public IPEndPoint RemoteEndPoint { get; }
        public DhcpMessage Message { get; }
        public DhcpService Service { get; }

        /// <summary>
        /// Formats each byte as two uppercase hex digits joined by colons; for example, bytes 0x00,
        /// 0x1A, 0xFF give "00:1A:FF". An empty array gives an empty string, and null gives null.
        /// </summary>
        public static string ToHardwareAddressString(byte[] address)
        {
            if (address == null)
            {
                return null;
            }

            var result = new StringBuilder();

            for (var i = 0; i < address.Length; i++)
            {
                result.Append($"{address[i]:X2}");
                if (i < address.Length - 1)
                {
                    result.Append(':');
                }
            }

            return result.ToString();
        }
    }
}
