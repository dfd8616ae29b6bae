/*
 * Holds the data of one device found by a WAY scan. The constructor that takes a reply reads its
 * addresses, versions, MAC and alive state, partly through the matched DeviceBase. Another
 * constructor builds an entry from an address, a MAC and a device type without any reply, and the
 * copy constructor also carries over the reply and the kernel string. WayInfo and the properties
 * derived from it are marked JsonIgnore, so Newtonsoft.Json does not write them, and an instance
 * read back from JSON has no reply and falls back to its MAC.
 */
using System;
using System.Net;
using System.Text;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Protocol.WAY;
using Zallevia.Scan.WhereAreYou.Devices;
using Newtonsoft.Json;

namespace Zallevia.Scan.WhereAreYou
{
    public class WAYInformationVar : ScanInformationVar
    {
        /// <summary>
        /// Only the reply constructor and the copy constructor set this field. Otherwise it stays
        /// null.
        /// </summary>
        private readonly string _kernel;

        /// <summary>
        /// The format puts a second underscore after the prefix, which gives names such as
        /// WayInfo__ followed by 32 hex digits.
        /// </summary>
        public WAYInformationVar()
                : base(string.Format("{0}_{1}", "WayInfo_", Guid.NewGuid().ToString("N")))
        {
        }

        public WAYInformationVar(string ipAddress, string macAddress, IDeviceType deviceType)
            : this()
        {
            Address            = ipAddress;
            MAC                = macAddress;
            DeviceType         = deviceType.HardwareTypeName;
            DeviceTypeAttached = deviceType;
            // HardwareTypeId must be a decimal number in the uint range. Any other value makes
            // uint.Parse throw, and the object is not built.
            HardwareTypeId     = uint.Parse(deviceType.HardwareTypeId);
            DeviceName = deviceType.HardwareTypeName;
          
        }

        public WAYInformationVar(WAYInfoV7 wayInfo, DeviceBase deviceBase, string name)
            : this()
        {
            WayInfo             = wayInfo;
            DeviceTypeAttached  = deviceBase;
            DeviceName          = deviceBase.GetProjectName(wayInfo);
            try
            {
                Address = wayInfo.IPAddress;

            }
            catch (Exception)
            {
                Address = "0.0.0.0";
            }
            try
            {
                Subnetmask = wayInfo.IPMask;
            }
            catch (Exception)
            {
                Subnetmask = "0.0.0.0";
            }

            HardwareTypeId      = Convert.ToUInt32(deviceBase.HardwareTypeId);
            DeviceType          = deviceBase.GetDeviceTypeName();
            _kernel             = deviceBase.GetKernel(wayInfo);
            AppVersion          = deviceBase.GetAppVersion(wayInfo);

            // Carriage returns and line feeds become spaces, so a CPU text of "A\r\nB" turns into
            // "A  B" and stays on one display line.
            HWVersion = WayInfo.CPU.Replace('\r', ' ').Replace('\n', ' ');
            MAC                 = wayInfo.MACAddress;  
            // Entries built from a reply always get "-" as the serial number, the manual address
            // type, and Alive only when the reply's Alive field is non-zero.
            SerialNumber        = "-";
            AddressType         = IPUtils.IPAddressConfig.ManualConfig;
            DeviceState         = wayInfo.Alive != 0 ? (int) ScanStatus.Alive : 0;
        }

        public WAYInformationVar(WAYInformationVar source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
        {
            // The reply and kernel are copied by reference. Everything else is left to the base
            // copy.
            WayInfo = source.WayInfo;
            _kernel = source._kernel;
        }

        [JsonIgnore]
        public WAYInfoV7  WayInfo 
        {
            get; 
        }

        [JsonIgnore]
        public string     Hardware
        {
            // The reply's hardware identifier is used first, then the MAC without colons
            // (00:0E:F0:01:02:03 gives 000EF0010203), and otherwise null. The scan handler sends
            // this value when it changes a device's address.
            get 
            {
                if (WayInfo != null)
                    return WayInfo.Hardware;
                if (!string.IsNullOrEmpty(MAC))
                    return MAC.Replace(":", "");

                return null;
            }
        }

        /// <summary>
        /// Whether the device takes its address by DHCP (the address type).
        /// </summary>
        [JsonIgnore]
        public bool DHCP
        {
            get { return AddressType == IPUtils.IPAddressConfig.DHCP; }
            set { AddressType = value ? IPUtils.IPAddressConfig.DHCP : IPUtils.IPAddressConfig.Static; }
        }

        /// <summary>
        /// Whether the device type allows switching between DHCP and a static address.
        /// </summary>
        [JsonIgnore]
        public bool IsDHCPSettingPossible
        {
            // This is a bit test: the Dhcp flag must be set in the mask that the attached device
            // type returns.
            get { return (DeviceTypeAttached.IPAddressConfigPossibility(this) & (int)IPConfigurationFeatures.Dhcp) != 0; }
        }

        public override void SetConnectionState(ConnectionChecker.DeviceState state, IPAddress current, IPAddress scanned)
        {
            base.SetConnectionState(state, current, scanned);
        }

        /// <summary>
        /// The address and mask are always stored. The address type changes only when the device
        /// type's value, cast to the enum, is not DHCPConfig.
        /// </summary>
        public override void UpdateIP(string ipAddress, string subnetmask, string gateway, string dns, bool dhcp, string pwd)
        {
            Address = ipAddress;
            Subnetmask = subnetmask;
            if ((IPUtils.IPAddressConfig)DeviceTypeAttached.IPAddressConfigPossibility(this) != IPUtils.IPAddressConfig.DHCPConfig)
                AddressType = dhcp ? IPUtils.IPAddressConfig.DHCPConfig : IPUtils.IPAddressConfig.ManualConfig;
        }

        /// <summary>
        /// An incomplete favourite shows N/A for most fields. The IP shows N/A only when it is also
        /// IPAddress.Any, and the MAC only when it is also empty. The part number is always asked
        /// from the device type, and console mode uses one tab instead of two after "Firmware:".
        /// </summary>
        protected override string GetInternalDisplayString(bool console)

        {
            var sb = new StringBuilder();
            sb.Append(string.Format("Projectname:\t{0}\r\n", DeviceName));
            sb.Append(string.Format("Kernel:\t\t{0}\r\n", IsIncompleteFavorite ? "N/A" : _kernel));
            sb.Append(string.Format("Firmware:{0}{1}\r\n", console ? "\t" : "\t\t", IsIncompleteFavorite ? "N/A" : AppVersion));
            sb.Append(string.Format("Driver:\t\t{0}\r\n", IsIncompleteFavorite ? "N/A" : WayInfo.Driver));
            sb.Append(string.Format("CPU:\t\t{0}\r\n", IsIncompleteFavorite ? "N/A" : HWVersion));
            sb.Append(string.Format("Partnumber:\t{0}\r\n", DeviceTypeAttached.GetPartNumber(this)));
            sb.Append(string.Format("IP Address:\t{0}\r\n", IsIncompleteFavorite && IPAddress.Equals(IPAddress.Any) ? "N/A" : IPAddress.ToString()));
            sb.Append(string.Format("IP Netmask:\t{0}\r\n", IsIncompleteFavorite ? "N/A" : Subnetmask));
            sb.Append(string.Format("MAC:\t\t{0}\r\n", IsIncompleteFavorite && string.IsNullOrEmpty(MAC) ? "N/A" : MAC));
            sb.Append(string.Format("ENGP over ENGT:\t{0}\r\n", IsIncompleteFavorite ? "N/A" : DeviceTypeAttached.SupportsENGPoverENGT(this).ToString()));
            sb.Append(string.Format("ENGP:\t\t{0}", IsIncompleteFavorite ? "N/A" : DeviceTypeAttached.SupportsENGP(this).ToString()));

            return sb.ToString();
        }
    }
}
