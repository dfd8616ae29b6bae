/*
 * Holds the scan result for one SBOx device found over multicast. It is a scan variable that adds
 * application type, gateway and display version as child values, and it keeps the protocol header
 * and network record it was built from. The header constructor copies fields out of that record
 * into the variable. UpdateIP and the properties dialog write changes back into the record, so the
 * record, and not only the shown fields, carries the new settings. GetInternalDisplayString
 * renders the fields as tab-aligned text lines.
 */
using Zallevia.EditorSDK.Data;
using System.Net;
using IPHelper = Zallevia.Scan.Net.Utils.IPUtils;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.SBOx;
using IPAddressType = Zallevia.Scan.Protocol.Multicast.Packet.IPAddressType;

namespace Zallevia.Scan.SBOxMulticast
{
    public class NetInformationVar : ScanInformationVar
    {
        public const string ApplicationTypeConst = "ApplicationType";
        public const string GatewayConst = "Gateway";
        private const string DisplayVersionConst = "DisplayVersion";

        /// <summary>
        /// Protocol header of the received packet; set by the header constructor, cloned by the
        /// copy constructor and cleared by Init.
        /// </summary>
        private IHeader header;

        public uint ApplicationType
        {
            get { return this[ApplicationTypeConst].Value.UIntValue; }
            set { this[ApplicationTypeConst].Value = value; }

        }

        /// <summary>
        /// Stored as an int child value; the getter formats it as an IP string and the setter
        /// parses an IP string back into an int.
        /// </summary>
        public string Gateway
        {
            get { return this[GatewayConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[GatewayConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        public string DisplayVersion
        {
            get { return this[DisplayVersionConst].Value.StringValue; }
            set { this[DisplayVersionConst].Value = value; }
        }
        /// <summary>
        /// Plain property, not a child value; filled by UpdateIP or by the login dialog of the
        /// properties manager.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Network record from the device; the header constructor keeps the passed instance, the
        /// copy constructor builds a new one from the source's.
        /// </summary>
        public UpDownLoadNetInformation UpDownLoadNetInformation { get; private set; }

        /// <summary>
        /// Lets the base copy the child values, then gives the copy a header from Clone and its own
        /// UpDownLoadNetInformation built from the source's, so both must be set on the source.
        /// </summary>
        public NetInformationVar(NetInformationVar source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
        {
            header = source.header.Clone();
            UpDownLoadNetInformation = new UpDownLoadNetInformation(source.UpDownLoadNetInformation);
        }
        /// <summary>
        /// Builds an entry from a known address and device type without a received packet;
        /// HardwareTypeId comes from the device type's string id through uint.Parse, so a
        /// non-numeric or negative id throws.
        /// </summary>
        public NetInformationVar(string ipAddress, string macAddress, IDeviceType deviceType)
            : this()
        {
            Address = ipAddress;
            MAC = macAddress;
            DeviceType = deviceType.HardwareTypeName;
            DeviceTypeAttached = deviceType;
            HardwareTypeId = uint.Parse(deviceType.HardwareTypeId);
            DeviceName = deviceType.HardwareTypeName;
        }

        public NetInformationVar(IHeader header, UpDownLoadNetInformation upDownLoadNetInformation, IDeviceType deviceType)
            : this()
        {
            this.header = header;
            UpDownLoadNetInformation = upDownLoadNetInformation;
            DeviceTypeAttached = deviceType;

            DeviceState = 0;

            // Overwrites the header's hardware type with the record's application type, so the
            // header, HardwareTypeId and ApplicationType all hold that one value.
            header.HardwareTypeId = upDownLoadNetInformation.NetInformation.ApplicationType;

            HardwareTypeId = header.HardwareTypeId;
            ApplicationType = header.HardwareTypeId;
            DestinationId = header.DestinationId;

            // deviceType may be null here, which leaves DeviceType null as well.
            DeviceType = deviceType != null ? deviceType.HardwareTypeName : null;
            DeviceName = upDownLoadNetInformation.NetInformation.DeviceName;
            AppVersion = upDownLoadNetInformation.NetInformation.DisplayVersion;
            Address = upDownLoadNetInformation.NetInformation.IPv4Address;
            SerialNumber = upDownLoadNetInformation.NetInformation.SerialNumber;
            Subnetmask = upDownLoadNetInformation.NetInformation.IPv4Netmask;
            Gateway = upDownLoadNetInformation.NetInformation.IPv4Gateway;
            // Converts the protocol enum to IPAddressConfig by its byte value, so the two enums
            // must share numeric values; the properties manager casts the other way.
            AddressType = (IPHelper.IPAddressConfig)(byte)upDownLoadNetInformation.NetInformation.IPAddressType;
            MAC = upDownLoadNetInformation.NetInformation.MACAddress;
            // The record's DisplayVersion fills both AppVersion and the DisplayVersion child
            // value.
            DisplayVersion = upDownLoadNetInformation.NetInformation.DisplayVersion;
        }

        /// <summary>
        /// Names each instance SBOxNetInfo_ plus an underscore and a 32-digit hex GUID without
        /// hyphens, so each instance gets a distinct name.
        /// </summary>
        public NetInformationVar():base($"{"SBOxNetInfo_"}_{System.Guid.NewGuid().ToString("N")}")
        {
        }

		/// <summary>
		/// Initialisiert diese NetInformation Variable.
		/// </summary>
		protected override void Init()
        {
            // The three child values must exist before the properties use the indexer, which looks
            // them up by these constant names.
            Add(new SimpleVar(typeof(uint), ApplicationTypeConst));
            Add(new SimpleVar(typeof(int), GatewayConst));
            Add(new SimpleVar(typeof(string), DisplayVersionConst));
            base.Init();
            UpDownLoadNetInformation = null;
            header = null;
        }
        public override void UpdateIP(string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, string pwd)
        {
            // Changes only the network record, not this variable's Address, Subnetmask or Gateway;
            // dns is not stored, and dhcp true selects Dynamic, false Static.
            UpDownLoadNetInformation.NetInformation.IPAddressType = dhcp ? IPAddressType.Dynamic : IPAddressType.Static;
            UpDownLoadNetInformation.NetInformation.IPv4Address = ipAddress;
            UpDownLoadNetInformation.NetInformation.IPv4Netmask = subnetmask;
            UpDownLoadNetInformation.NetInformation.IPv4Gateway = gateway;
            Password = pwd;
        }

        protected override string GetInternalDisplayString(bool console)
        {
            // Each line is a label, tabs and a value, ended by CRLF, with a blank line after the
            // firmware line.
            string result = "Devicename:\t" + DeviceName + "\r\n";
            result += "Devicetype:\t" + DeviceType + "\r\n";
            // For an incomplete favorite, values only known from a scan show N/A.
            result += "Serialnumber:\t" + (IsIncompleteFavorite ? "N/A" : SerialNumber) + "\r\n";
            result += "Partnumber:\t" + DeviceTypeAttached.GetPartNumber(this) + "\r\n";
            result += "Firmware:\t" + (IsIncompleteFavorite ? "N/A" : DisplayVersion) + "\r\n\r\n";
            // Shows yes or no from the record's address type, N/A for an incomplete favorite, and
            // an empty value when there is no record.
            result += "DHCP:\t\t" + (IsIncompleteFavorite ? "N/A" : UpDownLoadNetInformation != null && UpDownLoadNetInformation.NetInformation != null ? UpDownLoadNetInformation.NetInformation.IPAddressType == IPAddressType.Dynamic ? "yes" : "no" : "") + "\r\n";
            // IP address and MAC show N/A only when the favorite is incomplete and the value is
            // still unset (IPAddress.Any or empty), so a stored address still appears.
            result += "IP Address:\t" + (IsIncompleteFavorite && IPAddress.Equals(System.Net.IPAddress.Any) ? "N/A" : IPAddress.ToString()) + "\r\n";

            result += "IP Netmask:\t" + (IsIncompleteFavorite ? "N/A" : Subnetmask) + "\r\n";
            result += "Gateway:\t\t" + (IsIncompleteFavorite ? "N/A" : Gateway) + "\r\n";
            result += "MAC:\t\t" + (IsIncompleteFavorite && string.IsNullOrEmpty(MAC) ? "N/A" : MAC);

            return result;
        }
	}
}
