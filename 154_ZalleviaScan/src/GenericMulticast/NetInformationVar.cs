using System;
using System.Net;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using IPHelper = Zallevia.Scan.Net.Utils.IPUtils;

namespace Zallevia.Scan.GenericMulticast
{
    /// <summary>
    /// A device found over the generic multicast protocol: the scan information plus what its net information
    /// answer carried (application type, gateway, generic device information), the static settings the network
    /// properties dialog edits and the commands the device supports.
    /// </summary>
    public class NetInformationVar : ScanInformationVar
    {
        public const string ApplicationTypeConst = "ApplicationType";
        public const string GatewayConst = "Gateway";
        public const string DNSserverConst = "DNSserver";
        public const string StaticIpAddressConst = "StaticIpAddress";
        public const string StaticSubnetmaskConst = "StaticSubnetmask";
        public const string StaticGatewayConst = "StaticGateway";
        public const string StaticDNSserverConst = "StaticDNSserver";
        public const string DevicePasswordConst = "DevicePassword";

        /// <summary>
        /// Each instance gets a unique name from the prefix and a GUID without dashes.
        /// </summary>
        public NetInformationVar() : base("NetInfo_" + Guid.NewGuid().ToString("N"))
        {
        }

        public NetInformationVar(NetInformationVar source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
            Header = source.Header;
            UploadNetInformation = source.UploadNetInformation;
        }

        /// <summary>
        /// A device known only by its address or MAC (a favorite that was not scanned).
        /// </summary>
        public NetInformationVar(string ipAddress, string macAddress, IDeviceType deviceType) : this()
        {
            if (!string.IsNullOrEmpty(ipAddress))
                Address = ipAddress;
            MAC = macAddress ?? string.Empty;
            SetAttachedDeviceType(deviceType);
            HardwareTypeId = uint.Parse(deviceType.HardwareTypeId);
            ApplicationType = HardwareTypeId;
            DeviceName = deviceType.HardwareTypeName;
        }

        /// <summary>
        /// A device as its net information answer describes it; deviceType may be null (first pass to find it).
        /// </summary>
        public NetInformationVar(UploadNetInformation netInformation, IHeader header, IDeviceType deviceType) : this()
        {
            Header = header;
            UploadNetInformation = netInformation;
            DeviceState = 0;

            HardwareTypeId = header.HardwareTypeId;
            ApplicationType = netInformation.HardwareTypeId;
            DestinationId = header.DestinationId;
            DeviceName = netInformation.Name;
            DeviceType = !string.IsNullOrEmpty(netInformation.DeviceType) ? netInformation.DeviceType :
                deviceType != null ? deviceType.HardwareTypeName : string.Empty;
            AppVersion = netInformation.FirmwareVersion;
            SerialNumber = netInformation.SerialNumber;
            PartNumber = netInformation.OrderCode;
            MAC = netInformation.Mac;
            Address = netInformation.IPAddress.ToString();
            Subnetmask = netInformation.SubnetMask.ToString();
            Gateway = netInformation.Gateway.ToString();
            AddressType = netInformation.Dhcp ? IPHelper.IPAddressConfig.DHCP : IPHelper.IPAddressConfig.Static;
            this[StaticIpAddressConst].Value = this[AddressConst].Value;
            this[StaticSubnetmaskConst].Value = this[SubnetmaskConst].Value;
            this[StaticGatewayConst].Value = this[GatewayConst].Value;

            if (deviceType != null)
                DeviceTypeAttached = deviceType;
        }

        public IHeader Header { get; private set; }

        public UploadNetInformation UploadNetInformation { get; private set; }

        /// <summary>
        /// Version of the net information the device answered with (0 for a device not scanned); above 1 the device takes
        /// acknowledged (anycast) requests.
        /// </summary>
        public int ProtocolVersion
        {
            get { return UploadNetInformation != null ? UploadNetInformation.Version : 0; }
        }

        public uint ApplicationType
        {
            get { return this[ApplicationTypeConst].Value.UIntValue; }
            set { this[ApplicationTypeConst].Value = value; }
        }

        /// <summary>
        /// The application type the net information answer itself names (the header may carry another).
        /// </summary>
        public uint ApplicationTypeBasedOnTheNetInformation
        {
            get { return UploadNetInformation != null ? UploadNetInformation.HardwareTypeId : ApplicationType; }
        }

        public string Gateway
        {
            get { return this[GatewayConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[GatewayConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        public string DNSserver
        {
            get { return this[DNSserverConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[DNSserverConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        /// <summary>
        /// The fixed address the dialog edits (sent with the next net information download).
        /// </summary>
        public string StaticIpAddress
        {
            get { return this[StaticIpAddressConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[StaticIpAddressConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        public string StaticSubnetmask
        {
            get { return this[StaticSubnetmaskConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[StaticSubnetmaskConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        /// <summary>
        /// The last diagnosis overview of the device; setting it updates the diagnosis state shown.
        /// </summary>
        public DiagnoseOverview DiagnosisOverview
        {
            get { return diagnosisOverview; }
            set
            {
                diagnosisOverview = value;
                OnDiagnoseStateChanged(value);
            }
        }

        private DiagnoseOverview diagnosisOverview;

        public byte[] GenericDeviceInformation
        {
            get { return UploadNetInformation != null ? UploadNetInformation.GenericInformation : null; }
        }

        public bool ContainsGenericDeviceInformation
        {
            get { return GenericDeviceInformation != null && GenericDeviceInformation.Length > 0; }
        }

        public CommandList SupportedCommands
        {
            get
            {
                SupportedCmdsVar commands = (SupportedCmdsVar)this[SupportedCmdsVar.SupportedCmdsConst];
                return commands.Members.Count == 0 ? null : commands.CommandList;
            }
            set
            {
                ((SupportedCmdsVar)this[SupportedCmdsVar.SupportedCmdsConst]).CommandList = value ?? new CommandList();
                OnSupportedCommandsChanged();
            }
        }

        public void SetAttachedDeviceType(IDeviceType deviceType)
        {
            DeviceTypeAttached = deviceType;
            if (deviceType != null && string.IsNullOrEmpty(DeviceType))
                DeviceType = deviceType.HardwareTypeName;
        }

        protected override void Init()
        {
            Add(new UIntVar(ApplicationTypeConst));
            Add(new IntVar(GatewayConst));
            Add(new IntVar(DNSserverConst));
            Add(new IntVar(StaticIpAddressConst));
            Add(new IntVar(StaticSubnetmaskConst));
            Add(new IntVar(StaticGatewayConst));
            Add(new IntVar(StaticDNSserverConst));
            Add(new StringVar(DevicePasswordConst) { SaveMode = Variable.SaveModes.DontSave });
            Add(new SupportedCmdsVar());
            base.Init();
        }

        /// <summary>
        /// Takes the new settings into the device variables; they are sent with the next net information download.
        /// </summary>
        public override void UpdateIP(string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, string pwd)
        {
            AddressType = dhcp ? IPHelper.IPAddressConfig.DHCP : IPHelper.IPAddressConfig.Static;
            this[StaticIpAddressConst].Value = Variant.Parse(ipAddress, VariantFormat.IpFormat, typeof(int));
            this[StaticSubnetmaskConst].Value = Variant.Parse(subnetmask, VariantFormat.IpFormat, typeof(int));
            this[StaticGatewayConst].Value = Variant.Parse(gateway, VariantFormat.IpFormat, typeof(int));
            if (!string.IsNullOrEmpty(dns))
                this[StaticDNSserverConst].Value = Variant.Parse(dns, VariantFormat.IpFormat, typeof(int));
            this[DevicePasswordConst].Value = pwd ?? string.Empty;
        }
    }
}
