/*
 * Defines the HEPP-PN variant that DeviceHEPP_Base creates and tries last in GetDeviceTypeVariant.
 * Its catalog comes from SupportedDevices, which other code in the assembly can also call.
 * Matching and naming follow the same steps as the EC variant: a hardware type check, then a
 * catalog lookup, and application type ids resolved to order codes.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceHEPP_PN : DeviceHEPP_Base
    {
        /// <summary>
        /// Static readonly rather than const; it is initialised before SupportedDevices or the
        /// constructor first touch the type.
        /// </summary>
        internal static readonly string ProductGroup = "HEPP-PN";
        private const string ProductDescription = "HEPP electric gripper Profinet";
        public const string ID = "09FD9B67-B6CE-483A-82F8-20887C134415";
        
        /// <summary>
        /// Yields the ID string, one space, then "HEPP-PN".
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + ProductGroup;
        }

        /// <summary>
        /// Builds a new six-entry list on every call, so callers may modify their copy without
        /// affecting another instance's catalog.
        /// </summary>
        internal static List<ProductInfo> SupportedDevices()
        {
            return new List<ProductInfo>()
            {
                new ProductInfo(new Guid("{9D3C3786-F472-4A76-BEE8-B527046DFC3E}"), 1, "8117631", "HEPP-28-30-PN", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{C19FDFE7-82BF-4989-A157-A0FD9AE30D56}"),1, "8117630", "HEPP-36-45-PN", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{6E5650B2-C6DC-4FAA-BCAA-6E6D0E27EB11}"),1, "8117629", "HEPP-42-56-PN", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{46726D06-D721-4F57-864C-BD6E43D64133}"),1, "8146666", "HEPP-28-30-PN-B", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{AF3596F0-ABFC-4F7E-BECB-9CF34EA7C5D2}"),1, "8146661", "HEPP-36-45-PN-B", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{B0FAD52A-5373-49D4-B9CE-A97098C18D43}"),1, "8146656", "HEPP-42-56-PN-B", ProductGroup, ProductDescription)
            };
        }

        /// <summary>
        /// Calls the static SupportedDevices in the base-constructor argument, which is allowed
        /// because it needs no instance state.
        /// </summary>
        public DeviceHEPP_PN(IScanHandler scanHandler, ICommandManager commandManager) 
            : base(scanHandler, commandManager, new Guid(ID), ProductGroup, SupportedDevices())
        {
        }

        /// <summary>
        /// Rejects non-network data and any other HardwareTypeId before letting the catalog lookup
        /// decide.
        /// </summary>
        public override bool IsDevice(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null ||
                (netInfo.HardwareTypeId) != Convert.ToInt32(HardwareTypeId))
                return false;
            return GetProductInfo(device) != null;
        }

        public override bool SupportsInternetUpdate => false;

        /// <summary>
        /// Walks the catalog in order and returns the first order code whose PartNumber parses to
        /// appTypeId, otherwise HardwareTypeName; parsing a non-numeric PartNumber would throw
        /// FormatException.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            var l = GetProductInformations(null);
            foreach (var p in l)
            {
                if (Convert.ToUInt32(p.PartNumber) == appTypeId)
                    return p.OrderCode;
            }
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }
    }
}
