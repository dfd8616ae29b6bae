/*
 * Holds the scan data of one Talteto device reached over multicast. Gateway and DHCP state live in
 * named variables, alongside a PLC info record and an IP configuration. Objects are built from an
 * address and device type, from another instance, or from a PLC info record; the last of these
 * also queries the device's IP configuration. UpdateIP and UpdateDeviceName create that
 * configuration when it is missing before changing it, and GetInternalDisplayString renders
 * everything as a tab-aligned text block.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.TaltetoMulticast.Devices;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Protocol.Talteto.Multicast;
using System;
using System.Net;
using System.Text;

namespace Zallevia.Scan.TaltetoMulticast
{
  public class TaltetoInformationVar : ScanInformationVar
  {
    private PLCInfoVersion2 plcInfo;
    private IPConfiguration ipConfig;
    public const string GatewayConst = "Gateway";
    public const string DhcpActiveConst = "DhcpActive";

    /// <summary>
    /// Stored as an int variable. The setter parses the text in IP format and the getter formats it
    /// back the same way.
    /// </summary>
    internal string Gateway
    {
      get => this["Gateway"].Value.ToString(Zallevia.EditorSDK.Data.VariantFormat.IpFormat);
      set => this["Gateway"].Value = Zallevia.EditorSDK.Data.Variant.Parse(value, (IFormatProvider) Zallevia.EditorSDK.Data.VariantFormat.IpFormat, typeof (int));
    }

    /// <summary>
    /// Backed by an int-typed variable that is read through BoolValue.
    /// </summary>
    internal bool DhcpActive
    {
      get => this["DhcpActive"].Value.BoolValue;
      set => this["DhcpActive"].Value = (Zallevia.EditorSDK.Data.Variant) value;
    }

    public string FirmwareVersion => this.plcInfo.Package;

    public PLCInfoVersion2 PLCInfoVersion2 => this.plcInfo;

    /// <summary>
    /// The setter copies DHCP, gateway and subnet into the variables before storing the object, so
    /// it needs a non-null value. Later edits to the stored object's properties do not reach the
    /// variables.
    /// </summary>
    public IPConfiguration IPConfiguration
    {
      get => this.ipConfig;
      set
      {
        this.DhcpActive = value.Dhcp;
        this.Gateway = value.Gateway;
        this.Subnetmask = value.Subnet;
        this.ipConfig = value;
      }
    }

    public bool IsDHCPSettingPossible => ((DeviceBase) this.DeviceTypeAttached).IsDHCPSettingPossible(this.plcInfo);

    /// <summary>
    /// The name is "TaltetoInfo_" joined with "_" to a 32-digit hex GUID, so it begins
    /// "TaltetoInfo__" and differs for each instance.
    /// </summary>
    public TaltetoInformationVar()
      : base(string.Format("{0}_{1}", (object) "TaltetoInfo_", (object) Guid.NewGuid().ToString("N")))
    {
      this.ipConfig = null;
    }

    public TaltetoInformationVar(string ipAddress, string macAddress, IDeviceType deviceType)
      : this()
    {
      this.Address = ipAddress;
      this.MAC = macAddress;
      this.DeviceType = deviceType.HardwareTypeName;
      this.DeviceTypeAttached = deviceType;
      this.DeviceName = deviceType.HardwareTypeName;
      // uint.Parse throws FormatException or OverflowException if the hardware type id is not a
      // number in UInt32 range.
      this.HardwareTypeId = uint.Parse(deviceType.HardwareTypeId);
      this.plcInfo.CPU = deviceType.HardwareTypeName;
      this.plcInfo.MAC = this.MAC;
      this.plcInfo.IP = ipAddress;
    }

    public TaltetoInformationVar(
      TaltetoInformationVar source,
      bool beginInit,
      bool excludeExpressions)
      : base((ScanInformationVar) source, beginInit, excludeExpressions)
    {
      // The IP configuration is rebuilt through its copy constructor, so the two instances hold
      // separate IPConfiguration objects; a null configuration stays null.
      this.plcInfo = source.plcInfo;
      if (source.ipConfig != null)
        this.ipConfig = new IPConfiguration(source.ipConfig);
    }

    public TaltetoInformationVar(
      PLCInfoVersion2 plcInfo,
      IDeviceType deviceType)
      : this()
    {
      this.plcInfo = plcInfo;
      this.DeviceTypeAttached = deviceType;
      this.DeviceName = plcInfo.CPU;
      this.Address = plcInfo.IP;
      // Placeholder only. The IPConfiguration setter a few steps later overwrites Subnetmask with
      // the subnet queried from the device.
      this.Subnetmask = "255.255.255.255";
      this.DeviceType = plcInfo.Device;
      this.AppVersion = plcInfo.Package;
      this.SWVersion = plcInfo.Package;
      this.MAC = plcInfo.MAC;
      this.SerialNumber = plcInfo.Serial;
      this.HardwareTypeId = Convert.ToUInt32(this.DeviceTypeAttached.HardwareTypeId);
      this.IPConfiguration = MulticastCommunicationWrapper.GetIPConfiguration(plcInfo.CPU, plcInfo.IP, plcInfo.IP);
      // The address type follows the queried configuration: DHCP when Dhcp is set, Fixed
      // otherwise.
      this.AddressType = this.IPConfiguration.Dhcp ? IPUtils.IPAddressConfig.DHCP : IPUtils.IPAddressConfig.Fixed;
      this.SetConnectionState(ConnectionChecker.DeviceState.Unknown, null, null);
    }

    /// <summary>
    /// Adds the Gateway and DhcpActive variables that the indexer lookups rely on, then runs the
    /// base initialization.
    /// </summary>
    protected override void Init()
    {
      this.Add((Zallevia.EditorSDK.Data.Variable) new SimpleVar(typeof (int), "Gateway"));
      this.Add((Zallevia.EditorSDK.Data.Variable) new SimpleVar(typeof (int), "DhcpActive"));
      base.Init();
    }

    public override void UpdateIP(
      string ipAddress,
      string subnetmask,
      string gateway,
      string dns,
      bool dhcp,
      string pwd)
    {
      // Without a configuration, one is built from the arguments. With dhcp true only the flag
      // changes, and the stored IP, gateway and subnet are kept.
      if (this.IPConfiguration == null)
        this.IPConfiguration = new IPConfiguration(ipAddress, new StringBuilder(this.DeviceName), new StringBuilder(ipAddress), new StringBuilder(subnetmask), new StringBuilder(gateway), 1U, dhcp ? 1U : 0U);
      this.IPConfiguration.Dhcp = dhcp;
      if (dhcp)
        return;
      this.IPConfiguration.IP = ipAddress;
      this.IPConfiguration.Gateway = gateway;
      this.IPConfiguration.Subnet = subnetmask;
    }

    public override void UpdateDeviceName(string name)
    {
      // A missing configuration is built from the current address, subnet, gateway and DHCP
      // variables before the name is set.
      if (this.IPConfiguration == null)
        this.IPConfiguration = new IPConfiguration(this.Address, new StringBuilder(name), new StringBuilder(this.Address), new StringBuilder(this.Subnetmask), new StringBuilder(this.Gateway), 1U, this.DhcpActive ? 1U : 0U);
      this.IPConfiguration.Name = name;
    }

    protected override string GetInternalDisplayString(bool console)
    {
      bool dhcpInUse = ((DeviceBase) this.DeviceTypeAttached).IsDHCPSettingPossible(this.plcInfo) && this.DhcpActive;
      return "Devicename:\t" + this.DeviceName + "\r\nDevicetype:\t" + this.DeviceType + "\r\nSerialnumber:\t" + (this.IsIncompleteFavorite ? "N/A" : this.SerialNumber) + "\r\nPartnumber:\t" + this.DeviceTypeAttached.GetPartNumber((ScanInformationVar) this) + "\r\nFirmware:\t\t" + (this.IsIncompleteFavorite ? "N/A" : this.SWVersion) + "\r\n\r\nDHCP:\t\t" + (this.IsIncompleteFavorite ? "N/A" : dhcpInUse ? "yes" : "no") + "\r\nIP Address:\t" + (!this.IsIncompleteFavorite || !this.IPAddress.Equals((object) IPAddress.Any) ? this.Address : "N/A") + "\r\nIP Netmask:\t" + (this.IsIncompleteFavorite ? "N/A" : (dhcpInUse ? "[" : "") + this.Subnetmask + (dhcpInUse ? "]" : "")) + "\r\nGateway:\t\t" + (this.IsIncompleteFavorite ? "N/A" : (dhcpInUse ? "[" : "") + this.Gateway + (dhcpInUse ? "]" : "")) + "\r\nMAC:\t\t" + (!this.IsIncompleteFavorite || !string.IsNullOrEmpty(this.MAC) ? this.MAC : "N/A") + "\r\n\r\nState:\t\t" + (this.IsIncompleteFavorite ? "N/A" : this.plcInfo.State);
    }
  }
}
