/*
 * Registers one device family with the scanner through its identity constants and a one-entry
 * product catalog, fixed capability answers and firmware handlers for its packages. Scan results
 * arrive as ScanInformationVar. Product lookup casts them to NetInformationVar and matches the
 * reported order code against ProductInfos. The part number comes from that match, or from the
 * base class when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CACN.Managers;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCACN : DeviceBase
    {
        /// <summary>
        /// Kept as a string so BlackListItem can embed it verbatim; the constructor parses it into
        /// the Guid handed to DeviceBase.
        /// </summary>
        public const string ID = "95286E47-1FF4-41D9-B47C-9C1A4640CEBC";
        public const string UniqueDeviceId = "48";
        public const string ProductGroup = "CACN";

        #region Scanner constant definitions for this device (PLEASE DO NOT MODIFY!)

        /// <summary>
        /// Catalog given to the base constructor and searched by GetProductInfo; an entry is found
        /// only when its order code equals the device's NOC, ignoring case.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{6CE881E4-53A7-4DE3-9CA8-9E518FC32D28}"),
                3333333, "3333333", "CACN-11AV-14-15-MP", ProductGroup,
                "Power supply unit for integrated LV and ELV motors of series EMCT")
        };
        #endregion

        /// <summary>
        /// Builds the block-list key as the ID string, one space, then the group, e.g. "&lt;ID&gt;
        /// CACN".
        /// </summary>
        public static string BlackListItem()
        {
            return $"{ID} {ProductGroup}";
        }

        public DeviceCACN(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, UniqueDeviceId, new Guid(ID), ProductGroup, scanHandler, ProductInfos)
        {
        }

        public override bool SupportsInternetUpdate => false;

        // Non network devices should NOT block at OBTAIN phase (except iolink).
        public override bool IsHostNameValidUri(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// These fixed answers ignore the device argument, so every scanned unit of this family
        /// reports the same capabilities.
        /// </summary>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Always exactly one entry, so the [0] index in the handler factories yields "pck" and
        /// cannot go out of range.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        /// <summary>
        /// Each call creates a fresh CompatibilityManager and CMMT_AS_MP handler, then attaches the
        /// service provider, late-binding path and device data.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }


        /// <summary>
        /// Device-less form: null is safe for GetFirmwareFileExtensions here because the override
        /// ignores its argument.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        /// <summary>
        /// Non-network data gives null; otherwise the first entry whose order code equals NOC under
        /// invariant, case-insensitive comparison, so "cacn-11av-14-15-mp" matches, and anything
        /// else gives null.
        /// </summary>
        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null) return null;
            return GetProductInformations(device)
                .FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            if (!(device is NetInformationVar netInfo))
                return base.GetPartNumber(device);
            var productInfo = GetProductInfo(device);
            // An unknown order code falls back to the base part number rather than returning null.
            return productInfo != null ? productInfo.PartNumber : base.GetPartNumber(device);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        /// <summary>
        /// Base categories are added first, so ElectricDrive follows them in the list.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);

            catList.Add(DeviceCategory.ElectricDrive);
        }

    }
}
