using System;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Protocol.NFSNetscan;
using Zallevia.Scan.Protocol.NFSNetscan.Messages;
using IPHelper = Zallevia.Scan.Net.Utils.IPUtils;

namespace Zallevia.Scan.NFSNetscan
{
    /// <summary>
    /// A device found by the NFS Netscan search: the scan information plus its network configuration as the device
    /// reported it (IpConfiguration; the update of the network settings is sent from there) and the static settings
    /// the network properties dialog edits (StaticIpAddress, StaticSubnetmask, StaticGateway).
    /// </summary>
    public class NetInformationVar : ScanInformationVar
    {
        public const string GatewayConst = "Gateway";
        public const string IdentcodeConst = "Identcode";
        public const string StaticIpAddressConst = "StaticIpAddress";
        public const string StaticSubnetmaskConst = "StaticSubnetmask";
        public const string StaticGatewayConst = "StaticGateway";

        public NetInformationVar() : base("NFSNetscanNetInfo_" + Guid.NewGuid().ToString("N"))
        {
        }

        public NetInformationVar(NetInformationVar source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
            Device = source.Device;
            IpConfiguration = source.IpConfiguration;
        }

        /// <summary>
        /// A device known only by address or MAC (a favorite not scanned yet).
        /// </summary>
        public NetInformationVar(string ipAddress, string macAddress, IDeviceType deviceType) : this()
        {
            if (!string.IsNullOrEmpty(ipAddress))
                Address = ipAddress;
            MAC = macAddress ?? string.Empty;
            DeviceTypeAttached = deviceType;
            DeviceType = deviceType.HardwareTypeName;
            HardwareTypeId = uint.Parse(deviceType.HardwareTypeId);
            DeviceName = deviceType.HardwareTypeName;
        }

        /// <summary>
        /// A device as its answer to the search describes it.
        /// </summary>
        public NetInformationVar(NfsNetscanDevice device, IDeviceType deviceType) : this()
        {
            Device = device;
            IpConfiguration = new IpConfiguration(device);
            DeviceTypeAttached = deviceType;
            HardwareTypeId = device.HardwareTypeId;
            DeviceType = deviceType != null ? deviceType.HardwareTypeName : device.DeviceType;
            Identcode = device.DeviceType;
            DeviceName = device.UserDeviceName;
            Address = device.IpAddress.ToString();
            Subnetmask = device.SubnetMask.ToString();
            Gateway = device.Gateway.ToString();
            MAC = device.MacAddress;
            AppVersion = device.FirmwareVersion;
            ProductKey = device.ProductKey;
            PartNumber = device.PartNumber.ToString();
            AddressType = device.IpMode == IpMode.Static ? IPHelper.IPAddressConfig.Static : IPHelper.IPAddressConfig.DHCP;
            this[StaticIpAddressConst].Value = this[AddressConst].Value;
            this[StaticSubnetmaskConst].Value = this[SubnetmaskConst].Value;
            this[StaticGatewayConst].Value = this[GatewayConst].Value;
            IsScanned = true;
        }

        public NfsNetscanDevice Device { get; private set; }

        public IpConfiguration IpConfiguration { get; private set; }

        public string Gateway
        {
            get { return this[GatewayConst].Value.ToString(VariantFormat.IpFormat); }
            set { this[GatewayConst].Value = Variant.Parse(value, VariantFormat.IpFormat, typeof(int)); }
        }

        /// <summary>
        /// The type designation the device reports (e.g. "CMMO-ST-C5-1-DIOP").
        /// </summary>
        public string Identcode
        {
            get { return this[IdentcodeConst].Value.StringValue; }
            set { this[IdentcodeConst].Value = value; }
        }

        protected override void Init()
        {
            Add(new IntVar(GatewayConst));
            Add(new StringVar(IdentcodeConst));
            Add(new IntVar(StaticIpAddressConst));
            Add(new IntVar(StaticSubnetmaskConst));
            Add(new IntVar(StaticGatewayConst));
            base.Init();
        }

        /// <summary>
        /// Takes the new settings into the configuration sent with the next network settings update.
        /// </summary>
        public override void UpdateIP(string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, string pwd)
        {
            this[StaticIpAddressConst].Value = Variant.Parse(ipAddress, VariantFormat.IpFormat, typeof(int));
            this[StaticSubnetmaskConst].Value = Variant.Parse(subnetmask, VariantFormat.IpFormat, typeof(int));
            this[StaticGatewayConst].Value = Variant.Parse(gateway, VariantFormat.IpFormat, typeof(int));
            if (IpConfiguration == null)
                return;
            IpConfiguration.IPAddress = ipAddress;
            IpConfiguration.SubnetMask = subnetmask;
            IpConfiguration.Gateway = gateway;
            if (!string.IsNullOrEmpty(dns))
                IpConfiguration.DNS = dns;
            IpConfiguration.IpMode = dhcp ? IpMode.Dchp : IpMode.Static;
            IpConfiguration.Password = pwd ?? string.Empty;
        }
    }
}
