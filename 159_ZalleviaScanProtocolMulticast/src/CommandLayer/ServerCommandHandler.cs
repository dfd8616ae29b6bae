/*
 * Device side of the protocol. The constructor opens a ServerSegmentHandler on a local address,
 * multicast group and port, stamped with a hardware type and with the bytes of a device Guid. For
 * each remote address the handler keeps one net information record, created with default values on
 * first access and stored under the address's text form. GetNetInformation writes a record as
 * "key: value" lines, and UpdateNetInformation parses such lines back into it using the same keys,
 * so printed lines can be edited and fed back.
 */
using System;
using System.Linq;
using System.Net;
using System.Collections;
using Zallevia.Data;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Protocol.Multicast.SegmentLayer;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    public class ServerCommandHandler : IDisposable
    {
        private readonly ServerSegmentHandler segmentHandler;

        public string ErrorMessage { get; set; }

        public bool ErrorOnDownloadNetInfo { get; set; }

        /// <summary>
        /// Keys are IPAddress.ToString() values, so two IPAddress objects for the same address
        /// share one record; the Hashtable indexer returns null for a missing key, and that null
        /// triggers creation.
        /// </summary>
        readonly Hashtable ipAddressNetInfoMapping = new Hashtable();

        public ServerCommandHandler(IPAddress listenerIpAddress, IPAddress ipAddressMulticastGroup, UInt32 hardwareTypeId, int port, Guid serverDeviceId)
        {
            // Guid.ToByteArray gives the id as 16 bytes.
            segmentHandler = new ServerSegmentHandler(listenerIpAddress, ipAddressMulticastGroup, port)
                {HardwareTypeId = hardwareTypeId, DestinationId = serverDeviceId.ToByteArray()};
        }

        /// <summary>
        /// Creates the record on the first request for an address and returns the same object after
        /// that, so changes from UpdateNetInformation show up in later GetNetInformation calls. The
        /// defaults mark the address as static and copy it into both the static and the current
        /// address fields.
        /// </summary>
        private UploadNetInformation GetUploadNetInformation(IPAddress ipAddress)
        {
            UploadNetInformation result = (UploadNetInformation) ipAddressNetInfoMapping[ipAddress.ToString()];
            if (result == null)
            {
                result = new UploadNetInformation();
                ipAddressNetInfoMapping.Add(ipAddress.ToString(), result);

                result.InitMACAddress(ipAddress);

                result.SetIPAddressType(IPAddressType.Static);
                result.SetIPv4StaticAddress(ipAddress.ToString());
                result.SetIPv4StaticNetmask("255.255.255.0");
                result.SetIPv4StaticGateway("192.168.1.10");
                result.SetIPv4StaticDNS("168.168.1.5");

                result.SetIPv4Address(ipAddress.ToString());
                result.SetIPv4Netmask("255.255.255.0");
                result.SetIPv4Gateway("192.168.1.10");
                result.SetIPv4DNS("168.168.1.5");

                result.SetTTL(32);
                result.SetConnectionState(0); // state automatic

                result.SetDeviceType("CMXX");
                // The serial number is random for each record: the first 8 characters of a new
                // Guid's text.
                result.SetSerialNumber(Guid.NewGuid().ToString().Substring(0, 8));
                result.SetApplicationType(1);
                result.SetApplicationVersion(1);
                result.SetApplicationVersionRevision(1);
                result.SetGenericInformation(@"");

                // The device name is the name of the machine this code runs on.
                result.SetDeviceName(Environment.MachineName);
            }
            return result;
        }

        /// <summary>
        /// Get net information.
        /// </summary>
        /// <param name="ipAddress">The IP address.</param>
        /// <returns>The string representation of the net information.</returns>
        public string[] GetNetInformation(IPAddress ipAddress)
        {
            // The labels match the case labels in UpdateNetInformation. The DHCP line prints the
            // IPAddressType as text and the connection state prints as a number, both forms that
            // the update side accepts.
            UploadNetInformation unifiedNetInformation = GetUploadNetInformation(ipAddress);
            ArrayList arrayList = new ArrayList();
            arrayList.Add("Device name: " + unifiedNetInformation.DeviceName);
            arrayList.Add("MAC: " + unifiedNetInformation.MACAddress);
            arrayList.Add("DHCP: " + unifiedNetInformation.IPAddressType);
            arrayList.Add("IPv4StaticAddress: " + unifiedNetInformation.IPv4StaticAddress);
            arrayList.Add("IPv4StaticNetmask: " + unifiedNetInformation.IPv4StaticNetmask);
            arrayList.Add("IPv4StaticGateway: " + unifiedNetInformation.IPv4StaticGateway);
            arrayList.Add("IPv4StaticDNS: " + unifiedNetInformation.IPv4StaticDNS);
            arrayList.Add("IPv4Address: " + unifiedNetInformation.IPv4Address);
            arrayList.Add("IPv4Netmask: " + unifiedNetInformation.IPv4Netmask);
            arrayList.Add("IPv4Gateway: " + unifiedNetInformation.IPv4Gateway);
            arrayList.Add("IPv4DNS: " + unifiedNetInformation.IPv4DNS);
            arrayList.Add("TTL: " + unifiedNetInformation.TTL);
            arrayList.Add("Connection state: " + Convert.ToUInt32(unifiedNetInformation.ConnectionState));
            arrayList.Add("Device type: " + unifiedNetInformation.DeviceType);
            arrayList.Add("Serial number: " + unifiedNetInformation.SerialNumber);
            arrayList.Add("Application type: " + unifiedNetInformation.ApplicationType);
            arrayList.Add("Application version: " + unifiedNetInformation.ApplicationVersion);
            arrayList.Add("Application revision: " + unifiedNetInformation.ApplicationVersionRevision);
            arrayList.Add("Generic info: " + ConvertHelper.ToString(unifiedNetInformation.GenericInformation, "X2", " "));
            // Every element added is a string, so ToArray with typeof(string) gives a string
            // array.
            return (string[]) arrayList.ToArray(typeof(string));
        }

        /// <summary>
        /// Update net information.
        /// </summary>
        /// <param name="ipAddress">The IP address.</param>
        /// <param name="netInformation">The lines of net information in the form "key: value".</param>
        public void UpdateNetInformation(System.Net.IPAddress ipAddress, string[] netInformation)
        {
            // Lines are applied in order, so a key repeated later wins; a record with defaults is
            // created first when the address has none yet.
            UploadNetInformation unifiedNetInformation = GetUploadNetInformation(ipAddress);

            // update
            foreach (string s in netInformation)
            {
                string key = null;
                string value = null;
                // Only the first colon splits the line, so a value that contains colons stays
                // whole, and the key is not trimmed. Example: "TTL: 64" gives key "TTL" and value
                // "64", while " TTL: 64" gives key " TTL" and goes to default.
                int idx = s.IndexOf(":", StringComparison.InvariantCulture);
                if (idx == -1) continue;
                try
                {
                    key = s.Substring(0, idx);
                    // Only spaces are trimmed from the value, not tabs.
                    value = s.Substring(idx + 1).TrimStart(new char[] {' '}).TrimEnd(new char[] {' '});
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }

                switch (key)
                {
                    case "Device name":
                        unifiedNetInformation.SetDeviceName(value);
                        break;
                    case "MAC":
                        unifiedNetInformation.SetMACAddress(value);
                        break;
                    case "DHCP":
                        // The text "_static", or "Static" as printed by GetNetInformation, selects
                        // static. Any other value becomes dynamic.
                        IPAddressType type = value == "_static" || value == IPAddressType.Static.ToString() ? IPAddressType.Static : IPAddressType.Dynamic;
                        unifiedNetInformation.SetIPAddressType(type);
                        break;
                    case "IPv4StaticAddress":
                        unifiedNetInformation.SetIPv4StaticAddress(value);
                        break;
                    case "IPv4StaticNetmask":
                        unifiedNetInformation.SetIPv4StaticNetmask(value);
                        break;
                    case "IPv4StaticGateway":
                        unifiedNetInformation.SetIPv4StaticGateway(value);
                        break;
                    case "IPv4StaticDNS":
                        unifiedNetInformation.SetIPv4StaticDNS(value);
                        break;
                    case "IPv4Address":
                        unifiedNetInformation.SetIPv4Address(value);
                        break;
                    case "IPv4Netmask":
                        unifiedNetInformation.SetIPv4Netmask(value);
                        break;
                    case "IPv4Gateway":
                        unifiedNetInformation.SetIPv4Gateway(value);
                        break;
                    case "IPv4DNS":
                        unifiedNetInformation.SetIPv4DNS(value);
                        break;
                    // Numeric fields go through Convert, which throws FormatException on text that
                    // isn't a number and OverflowException when the value doesn't fit, for example
                    // 300 for the connection state byte. Nothing catches these here, so the lines
                    // after the failing one are not applied.
                    case "TTL":
                        unifiedNetInformation.SetTTL(Convert.ToInt32(value));
                        break;
                    case "Connection state":
                        unifiedNetInformation.SetConnectionState(Convert.ToByte(value));
                        break;
                    case "Device type":
                        unifiedNetInformation.SetDeviceType(value);
                        break;
                    case "Serial number":
                        unifiedNetInformation.SetSerialNumber(value);
                        break;
                    case "Application type":
                        unifiedNetInformation.SetApplicationType(Convert.ToUInt32(value));
                        break;
                    case "Application version":
                        unifiedNetInformation.SetApplicationVersion(Convert.ToUInt32(value));
                        break;
                    case "Application revision":
                        unifiedNetInformation.SetApplicationVersionRevision(Convert.ToUInt32(value));
                        break;
                    case "Generic info":
                        // Empty entries are skipped, so an empty value gives no hex values.
                        string[] hexChars = value != null ? value.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries) : new string[] {};
                        // The buffer keeps the current length, or grows to hold all values given.
                        // Bytes not given are set to zero, not left at their old values.
                        byte[] bytes = new byte[Math.Max(unifiedNetInformation.GenericInformation.Length, hexChars.Length)];
                        // Example: with 4 current bytes, "0A FF" gives 0A FF 00 00, and six values
                        // give six bytes; a value that isn't hex makes byte.Parse throw.
                        int i = 0;
                        foreach (string hex in hexChars)
                            bytes[i++] = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                        unifiedNetInformation.SetGenericInformation(bytes);
                        break;
                    default:
                        // Unknown keys, including a key left null, are only written to debug
                        // output.
                        System.Diagnostics.Debug.WriteLine(string.Format("Keyword: {0} not found", key));
                        break;
                }
            }
        }

        public virtual void Stop()
        {
        }

        public void Dispose()
        {
        }
    }
}
