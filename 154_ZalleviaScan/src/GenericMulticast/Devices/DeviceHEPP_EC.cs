/*
 * Defines the HEPP-EC variant that DeviceHEPP_Base creates and offers through
 * GetDeviceTypeVariant. It passes its own Guid and a six-entry catalog through the protected base
 * constructor. Scan data is accepted only when the hardware type id matches and a catalog entry is
 * found, and application type ids map to order codes for naming.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceHEPP_EC : DeviceHEPP_Base
    {
        private const string ProductGroup = "HEPP-EC";
        private const string ProductDescription = "HEPP electric gripper Ethercat";
        
        /// <summary>
        /// Private; within this class only BlackListItem and the constructor use it.
        /// </summary>
        private const string ID = "4F97B211-3813-45AC-8677-07226CF06D40";

        /// <summary>
        /// Yields the ID string, one space, then "HEPP-EC".
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + ProductGroup;
        }

        /// <summary>
        /// The catalog is built inline, so each instance gets its own list.
        /// </summary>
        public DeviceHEPP_EC(IScanHandler scanHandler, ICommandManager commandManager) :
            base(scanHandler, commandManager, new Guid(ID), ProductGroup,  new List<ProductInfo>
            {
                new ProductInfo(new Guid("{10EEB38C-B525-4FF4-B3E4-88C7A3914BD6}"), 1, "8146668", "HEPP-28-30-EC", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{DFE8D6D6-1B31-4EDB-8600-4DB8F4223AEF}"),1, "8146663", "HEPP-36-45-EC", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{75838B83-A876-4039-8181-88281FB45E19}"),1, "8146658", "HEPP-42-56-EC", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{2FB8D387-0203-48B0-9EC1-E16FB8C096B6}"), 1, "8146667", "HEPP-28-30-EC-B", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{C3AFF71E-2143-4260-A622-F2505DA35F96}"),1, "8146662", "HEPP-36-45-EC-B", ProductGroup, ProductDescription),
                new ProductInfo(new Guid("{1B7EAC33-6DE4-49E1-AEB8-CFB85EBC2139}"),1, "8146657", "HEPP-42-56-EC-B", ProductGroup, ProductDescription)
            })
        {
        }

        /// <summary>
        /// Non-network data or a different HardwareTypeId, converted with Convert.ToInt32, fails at
        /// once; otherwise acceptance depends on the catalog lookup succeeding.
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
        /// Returns the order code of the first catalog entry, in list order, whose PartNumber
        /// parses via Convert.ToUInt32 to appTypeId, falling back to HardwareTypeName; a
        /// non-numeric PartNumber would throw FormatException.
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
            // Display and type names are always identical.
            return GetDeviceTypeName(appTypeId);
        }
    }
}
