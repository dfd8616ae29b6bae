/*
 * Describes the Profinet variant of the CMMT-AS family. Its seven-entry product table is built by
 * SupportedDevices, which the constructor calls and which is internal, so other code in the
 * assembly can obtain the same table. Device recognition and order-code lookup work as in the
 * other CMMT-AS variants.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_AS_PN : DeviceCMMT_AS_Base
    {
	    /// <summary>
	    /// Static readonly rather than const, but its initializer still runs before
	    /// SupportedDevices or the constructor reads it.
	    /// </summary>
	    internal static readonly string ProductGroup = "CMMT-AS-PN";
	    private const string ProductGroupDescription = "CMMT-AS Profinet";

        /// <summary>
        /// Written without braces; new Guid accepts this form as well as the braced one.
        /// </summary>
        public const string ID = "AFF01298-473E-4E7B-81EC-5D7635A0CCAA";

        internal static List<ProductInfo> SupportedDevices()
        {
	        // Builds a new list on each call, so no caller can alter the table another instance
	        // holds.
	        return new List<ProductInfo>
	        {
		        new ProductInfo(new Guid("{6A8FF82B-EAC8-40DC-BD16-4B592D021BD2}"), 5340814, "5340814", "CMMT-AS-C2-3A-PN-S1", ProductGroup, ProductGroupDescription),
		        new ProductInfo(new Guid("{43DD3B7D-DE51-4DBE-A78D-9B5ACE44816F}"), 5340815, "5340815", "CMMT-AS-C4-3A-PN-S1", ProductGroup, ProductGroupDescription),
		        new ProductInfo(new Guid("{0BCAB350-45C6-478F-89DA-C2F74FE9262E}"), 5340816, "5340816", "CMMT-AS-C2-11A-P3-PN-S1", ProductGroup, ProductGroupDescription),
		        new ProductInfo(new Guid("{A0130BAC-FF6F-4547-A7A9-D52DA7863618}"), 5340817, "5340817", "CMMT-AS-C3-11A-P3-PN-S1", ProductGroup, ProductGroupDescription),
		        new ProductInfo(new Guid("{E9792287-195C-4708-B38D-379F1BA7F5B0}"), 5340818, "5340818", "CMMT-AS-C5-11A-P3-PN-S1", ProductGroup, ProductGroupDescription),
		        new ProductInfo(new Guid("{8A3EF082-F4AC-42D0-8518-933FCBBE65FF}"), 8133352, "8133352", "CMMT-AS-C7-11A-P3-PN-S1", ProductGroup, ProductGroupDescription),
		        new ProductInfo(new Guid("{715345C9-B22B-4FB7-97C2-86149A4CF18E}"), 8133353, "8133353", "CMMT-AS-C12-11A-P3-PN-S1", ProductGroup, ProductGroupDescription)
	        };
        }
        public DeviceCMMT_AS_PN(IScanHandler scanHandler, ICommandManager commandManager) : base(scanHandler, commandManager, new Guid(ID), ProductGroup, SupportedDevices())
        {
        }
		
        public override bool IsDevice(ScanInformationVar device)
        {
            var nDev = device as NetInformationVar;
            // Only a NetInformationVar whose hardware type equals 23, the inherited
            // UniqueDeviceId, gets as far as the product lookup.
            if (nDev == null || nDev.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
                return false;

            return GetProductInfo(device) != null;
        }

        public override bool SupportsInternetUpdate { get { return true; } }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var info in GetProductInformations(null))
            {
                // For example, appTypeId 5340814 returns "CMMT-AS-C2-3A-PN-S1", and an unmatched
                // number returns HardwareTypeName, here "CMMT-AS-PN".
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
