/*
 * Gathers as public constants the string keys for device identity, network-interface settings,
 * identify state, protocol name and debug values. C# constants are copied into the code that uses
 * them at compile time, so changing a key's text means rebuilding every assembly that references
 * it.
 */
namespace Zallevia.ToolSuite.DeviceServices
{
    using System;
    public class DeviceParameters
    {
        public const String DeviceDescriptionKey = "DeviceDescription";
        public const String AppVersionKey = "AppVersion";
        public const String DeviceNameKey = "DeviceName";
        public const String DeviceTypeKey = "DeviceType";
        /// <summary>
        /// Unlike most other keys, this text is all lowercase; lookups get exactly this spelling.
        /// </summary>
        public const String Eth0Key = "eth0";
        public const String MacKey = "MAC";
        public const String SerialNumberKey = "SerialNumber";
        public const String SWVersionKey = "SWVersion";

        //Network interface parameters
        public const String DhcpKey = "DHCP";
        public const String SubnetmaskKey = "Subnetmask";
        public const String AddressKey = "Address";
        public const String GatewayKey = "Gateway";
        public const String DnsKey = "DNS";
        public const String IpAddressConfigPossibilityKey = "IpAddressConfigPossibility";
        public const String IsPwdRequiredKey = "IsPwdRequired";

        // Identify device key
        public const String IsIdentifyRunning = "IsIdentifyRunning";
        public const String ProtocolNameKey = "ProtocolName";

        // Debug keys
        public const String Debug_StaticIpAddress = "Debug_StaticIpAddress";
        public const String Debug_Address = "Debug_Address";
        /// <summary>
        /// The constant's name and its text differ; the text it supplies is Password.
        /// </summary>
        public const String HEADER_PasswortKey = "Password";
        public const String Partnumber = "Partnumber";
    }
}
