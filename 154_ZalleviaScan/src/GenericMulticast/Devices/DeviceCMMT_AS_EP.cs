/*
 * Describes the Ethernet/IP variant of the CMMT-AS family, with seven order codes in its product
 * table. It recognizes a scanned device by hardware type id plus a product-table match and maps
 * application type numbers to order codes. It also reports that a reboot is not possible.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_AS_EP : DeviceCMMT_AS_Base
    {
	    private const string ProductGroup = "CMMT-AS-EP";
	    private const string ProductGroupDescription = "CMMT-AS Ethernet/IP";

        public const string ID = "{792B35D9-13BF-4105-BA75-FE7EAD0F27EA}";
        /// <summary>
        /// The product group is passed as the hardware type name, so HardwareTypeName here is
        /// "CMMT-AS-EP".
        /// </summary>
        public DeviceCMMT_AS_EP(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid(ID), ProductGroup, new List<ProductInfo>
				{
					new ProductInfo(new Guid("{E799524E-5874-4A94-9279-1E2781254863}"), 5340824, "5340824", "CMMT-AS-C2-3A-EP-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{353116F4-A531-4EAE-B68D-D634104BFF70}"), 5340825, "5340825", "CMMT-AS-C4-3A-EP-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{4E93043E-7D06-446C-8CFE-9E45DAD3C2BB}"), 5340826, "5340826", "CMMT-AS-C2-11A-P3-EP-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{F6EE1F54-D2D3-4E57-B7FB-47E0F928ED29}"), 5340827, "5340827", "CMMT-AS-C3-11A-P3-EP-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{C1EB2A89-AF6B-4CD4-BE64-B9B1C660E020}"), 5340828, "5340828", "CMMT-AS-C5-11A-P3-EP-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{1BE6207A-1AAD-46D6-962C-6AAA3D7457FA}"), 8133356, "8133356", "CMMT-AS-C7-11A-P3-EP-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{2C9F5EDC-8969-4BA4-99C9-09D8BAEA51DF}"), 8133357, "8133357", "CMMT-AS-C12-11A-P3-EP-S1", ProductGroup, ProductGroupDescription),
				})
        {
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            var nDev = device as NetInformationVar;
            // Rejects anything but a NetInformationVar whose hardware type equals the inherited
            // "23" parsed to 23; only then is the product table consulted.
            if (nDev == null || nDev.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
                return false;

            return GetProductInfo(device) != null;
        }

		public override bool IsRebootPossible(ScanInformationVar device) => false;

		/// <summary>
		/// Keeps the family's answer: setting the IP address still calls for a reboot even though
		/// IsRebootPossible returns false.
		/// </summary>
		public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device) => true;

		public override bool SupportsInternetUpdate { get => true; }

		public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var info in GetProductInformations(null))
            {
                // For example, appTypeId 8133356 matches PartNumber "8133356" and yields
                // "CMMT-AS-C7-11A-P3-EP-S1", while no match yields "CMMT-AS-EP". Every PartNumber
                // must parse as an unsigned integer.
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
