/*
 * Defines string constants that serve as parameter names for device data, in three groups:
 * identification values, network and capability configuration settings, and device repository
 * entries. The class holds no state and has no methods, so callers only read these fixed values.
 */
namespace Zallevia.DeviceServices.Model
{
    /// <summary>
    /// Because every member is a const, its value is compiled into each consuming assembly, so
    /// changing a string here takes effect there only after those assemblies are rebuilt.
    /// </summary>
    public static class DeviceParameters
    {
        // ID
        public const string DeviceDescriptionKey = "DeviceDescription";
        public const string AppVersionKey = "AppVersion";
        public const string DeviceNameKey = "DeviceName";
        public const string DeviceTypeKey = "DeviceType";
        /// <summary>
        /// Unlike most neighbours this identifier has no Key suffix, but its value is still the
        /// literal name, like the others.
        /// </summary>
        public const string DeviceTypeDisplayName = "DeviceTypeDisplayName";
        public const string Eth0Key = "eth0";
        public const string IP4Type = "IPv4";
        public const string MacKey = "MAC";
        public const string SerialNumberKey = "SerialNumber";
        public const string SWVersionKey = "SWVersion";

        //device configuration parameters
        public const string DhcpKey = "DHCP";
        public const string SubnetmaskKey = "Subnetmask";
        public const string AddressKey = "Address";
        public const string GatewayKey = "Gateway";
        public const string DnsKey = "DNS";
        public const string IpAddressConfigPossibilityKey = "IpAddressConfigPossibility";
        public const string IsPwdRequiredKey = "IsPwdRequired";
        public const string IsIdentifyRunning = "IsIdentifyRunning";
        public const string ProtocolNameKey = "ProtocolName";
        /// <summary>
        /// Identifier and value differ in casing ("ENGPover" versus "EngpOver"), so any lookup must
        /// use the value, not the identifier spelling.
        /// </summary>
        public const string EngpOverEngtSupportedKey = "ENGPoverENGTSupported";
        public const string EngpSupported = "ENGPSupported";
        public const string NocCodeKey = "NocCode";
        public const string IsHomepageSupported = "IsHomepageSupported";
        public const string MessageBeforeDownloadKey = "MessageBeforeDownload";
        public const string Debug_StaticIpAddress = "Debug_StaticIpAddress";
        public const string Debug_Address = "Debug_Address";
        public const string AddressId = "AddressId";
        public const string IsDeviceNameSettingPossible = "IsDeviceNameSettingPossible";
        public const string IsDnsSettingPossible = "IsDnsSettingPossible";

        //device repository keys
        public const string DeviceRepository = "DeviceRepository";
        /// <summary>
        /// The identifier spells Passwort while the value is "Password"; only the value matters at
        /// run time.
        /// </summary>
        public const string HEADER_PasswortKey = "Password";
        public const string Partnumber = "Partnumber";
        public const string ProductKey = "ProductKey";
        public const string OrderCode = "OrderCode";
        public const string DeviceIdentification = "DeviceIdentification";
        public const string DhcpMessageTypeKey = "DHCPMessageType";
    }
}
