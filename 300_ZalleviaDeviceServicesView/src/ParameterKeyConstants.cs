namespace Zallevia.DeviceServices.View
{
    /// <summary>Provides the well-known keys for retrieving ConnectionString parameters from an IDevice.</summary>
    class ParameterKeyConstants
    {
        /// <summary>
        /// Devices that offer a ExtendedDescription.pbuf per this naming definition
        /// </summary>
        public const string DeviceDescriptionKey = "DeviceDescription";

        /// <summary>
        /// Device App version running on the device
        /// </summary>
        public const string AppVersionKey = "AppVersion";

        /// <summary>
        /// Device name from config
        /// </summary>
        public const string DeviceNameKey = "DeviceName";

        /// <summary>
        /// Device model aka type. CECx, CPXEx, ...
        /// </summary>
        public const string DeviceTypeKey = "DeviceType";

        /// <summary>
        /// Network Interface name (CECx only)
        /// </summary>
        public const string Eth0Key = "eth0";

        /// <summary>
        /// Hardware MAC address of this device
        /// </summary>
        public const string MacKey = "MAC";

        /// <summary>
        /// The device hardware serial number which is unique per device (CPXE only).
        /// </summary>
        public const string SerialNumberKey = "SerialNumber";

        /// <summary>
        /// The firmware version of the device (CPXE only).
        /// </summary>
        public const string SWVersionKey = "SWVersion";

        /// <summary>
        /// IP configuration via DHCP (CPXE only).
        /// </summary>
        public const string DhcpKey = "DHCP";

        /// <summary>
        /// Subnetmask configuration via DHCP or defined by user (CPXE only).
        /// </summary>
        public const string SubnetmaskKey = "Subnetmask";

        /// <summary>
        ///  IP configuration via DHCP or defined by user (CPXE only).
        /// </summary>
        public const string AddressKey = "Address";

        /// <summary>
        /// Gateway configuration via DHCP or defined by user (CPXE only).
        /// </summary>
        public const string GatewayKey = "Gateway";

        /// <summary>
        /// DNS name server configuration via DHCP only (CPXE only).
        /// </summary>
        public const string DnsKey = "DNS";

        /// <summary>
        /// Specifies whether the IP address configuration options are DHCP / manually or DHCP / AutoIP / manually (CPXE only).
        /// </summary>
        public const string IpAddressConfigPossibilityKey = "IpAddressConfigPossibility";

        /// <summary>
        /// Specifies whether it is defined by the security option that the application downgrade is required. (CPXE only).
        /// </summary>
        public const string IsPwdRequiredKey = "IsPwdRequired";

        /// <summary>
        /// Identify LED flashing active
        /// </summary>
        public const string IsIdentifyRunning = "IsIdentifyRunning";

        /// <summary>
        /// Protocol name the device is operating
        /// </summary>
        public const string ProtocolNameKey = "ProtocolName";

        /// <summary>
        /// Product key of the device
        /// </summary>
        public const string ProductKey = "ProductKey";
    }
}
