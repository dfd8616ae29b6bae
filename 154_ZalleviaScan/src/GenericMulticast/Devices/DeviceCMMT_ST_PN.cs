/*
 * Describes the Profinet variant of the CMMT-ST family. Its one-entry product table comes from
 * SupportedDevices, which the constructor uses and which other code in the assembly can call for
 * the same data.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_ST_PN : DeviceCMMT_ST_Base
    {
	    /// <summary>
	    /// Public constants, unlike the private ones in the EC and EP variants, so other code can
	    /// refer to the group name and description.
	    /// </summary>
	    public const string ProductGroup = "CMMT-ST-PN";
	    public const string ProductGroupDescription = "CMMT-ST Profinet";
		public const string ID = "A204747C-B374-4141-BA33-3DB41DBDA99F";

        internal static List<ProductInfo> SupportedDevices()
        {
	        return new List<ProductInfo>
	        {
		        new ProductInfo(new Guid("{B52D24C4-A6E9-4FE3-88E5-11876E4D552F}"), 8084004, "8084004", "CMMT-ST-C8-1C-PN-S0", ProductGroup, ProductGroupDescription)
	        };
        }
        public DeviceCMMT_ST_PN(IScanHandler scanHandler, ICommandManager commandManager) : base(scanHandler, commandManager, new Guid(ID), ProductGroup, SupportedDevices())
        {
        }
		
        public override bool IsDevice(ScanInformationVar device)
        {
            var nDev = device as NetInformationVar;
            // Requires a NetInformationVar with hardware type 33 before consulting the table.
            if (nDev == null || nDev.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
                return false;

            return GetProductInfo(device) != null;
        }

        public override bool SupportsInternetUpdate { get { return true; } }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var info in GetProductInformations(null))
            {
                // appTypeId 8084004 returns "CMMT-ST-C8-1C-PN-S0", and anything else returns
                // "CMMT-ST-PN".
                if (Convert.ToUInt32(info.PartNumber) == appTypeId)
                    return info.OrderCode;
            }
            return HardwareTypeName;
        }
        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }
    }
}
