/*
 * Describes the EtherCat variant of the CMMT-ST family, which has a single product. It recognizes
 * a device by hardware type id and a product-table match, and maps the application type number to
 * the order code.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_ST_EC : DeviceCMMT_ST_Base
    {
	    private const string ProductGroup = "CMMT-ST-EC";
	    private const string ProductGroupDescription = "CMMT-ST EtherCat";
		/// <summary>
		/// Guid of this variant, written without braces, a form new Guid accepts.
		/// </summary>
		private const string ID = "9E53A6A2-46F7-4205-9567-0B977AA3CE8E";
		public DeviceCMMT_ST_EC(IScanHandler scanHandler, ICommandManager commandManager)
			: base(scanHandler, commandManager, new Guid(ID), ProductGroup, new List<ProductInfo>
				{
					new ProductInfo(new Guid("{EB8B9658-CA02-4B3C-B384-4CB39809D077}"), 8084005, "8084005", "CMMT-ST-C8-1C-EC-S0", ProductGroup, ProductGroupDescription)
				})
        {
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            var nDev = device as NetInformationVar;
            // Rejects devices that are not network-scanned and any hardware type other than the
            // inherited "33", parsed to 33.
            if (nDev == null || nDev.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
                return false;

            return GetProductInfo(device) != null;
        }

		public override bool SupportsInternetUpdate { get { return true; } }

		public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var info in GetProductInformations(null))
            {
                // appTypeId 8084005 returns "CMMT-ST-C8-1C-EC-S0", and any other number returns
                // "CMMT-ST-EC". The PartNumber must parse as an unsigned integer.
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
