/*
 * Describes the EtherCat variant of the CMMT-AS family, whose product table lists seven order
 * codes. IsDevice accepts a scanned device only when it reports the family's hardware type id and
 * matches a table entry. GetDeviceTypeName turns an application type number back into the matching
 * order code.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_AS_EC : DeviceCMMT_AS_Base
    {
	    private const string ProductGroup = "CMMT-AS-EC";
	    private const string ProductGroupDescription = "CMMT-AS EtherCat";

        public const string ID = "{60651483-09AB-4B86-AE8E-2621A0D6763B}";
        /// <summary>
        /// The group name becomes this variant's HardwareTypeName. Each entry repeats its number as
        /// the part-number string that GetDeviceTypeName parses back.
        /// </summary>
        public DeviceCMMT_AS_EC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new Guid(ID), ProductGroup, new List<ProductInfo>
				{
					new ProductInfo(new Guid("{65FB5B0E-0E68-46BC-BBA8-94E842829EB5}"), 5340819, "5340819", "CMMT-AS-C2-3A-EC-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{58C81584-5153-4107-B975-E4D12E22101B}"), 5340820, "5340820", "CMMT-AS-C4-3A-EC-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{A32E8FC3-38BA-4E85-A317-9E2A8E9B97B2}"), 5340821, "5340821", "CMMT-AS-C2-11A-P3-EC-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{746AA2B3-3CF2-4605-9CA4-C89CCDF758A2}"), 5340822, "5340822", "CMMT-AS-C3-11A-P3-EC-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{95E0EAE8-61C8-4049-8217-C8A851EB16B7}"), 5340823, "5340823", "CMMT-AS-C5-11A-P3-EC-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{7FC01DEF-7E0E-4274-94B5-356EBE8464B1}"), 8133354, "8133354", "CMMT-AS-C7-11A-P3-EC-S1", ProductGroup, ProductGroupDescription),
					new ProductInfo(new Guid("{760F3CB8-D0C8-4563-AB80-349B0DD196D5}"), 8133355, "8133355", "CMMT-AS-C12-11A-P3-EC-S1", ProductGroup, ProductGroupDescription)
				})
        {
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            var nDev = device as NetInformationVar;
            // HardwareTypeId is the inherited "23". A device reporting any other hardware type, or
            // one that is not a NetInformationVar, is rejected before the product lookup.
            if (nDev == null || nDev.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
                return false;

            return GetProductInfo(device) != null;
        }

        public override bool SupportsInternetUpdate { get { return true; } }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var info in GetProductInformations(null))
            {
                // Each PartNumber is parsed with Convert.ToUInt32, so it must be numeric. For
                // example, appTypeId 5340820 matches "5340820" and returns "CMMT-AS-C4-3A-EC-S1",
                // while an unknown number falls back to "CMMT-AS-EC".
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
