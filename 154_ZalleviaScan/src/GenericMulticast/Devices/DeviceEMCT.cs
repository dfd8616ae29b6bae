/*
 * Registers the EMCT device family with the scanner through its identity constants, a three-entry
 * catalog, fixed capability answers and firmware handlers for .pck packages. For network scan
 * data, the NOC and part number are read straight from NetInformationVar, and product lookup
 * compares that NOC with catalog order codes. Handlers are CMMT_AS_MP ones, each built with its
 * own CompatibilityManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.EMCT.Managers;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceEMCT : DeviceBase
    {
        /// <summary>
        /// String form feeds BlackListItem; the constructor parses it into the device-type Guid for
        /// DeviceBase.
        /// </summary>
        public const string ID = "F2120F10-5D7F-46AB-915F-3D228ECB1153";
        public const string UniqueDeviceId = "43";
        public const string ProductGroup = "EMCT";

        #region Scanner constant definitions for this device (PLEASE DO NOT MODIFY!)

        /// <summary>
        /// Lookup uses exact, case-insensitive equality, not prefixes: a device reporting
        /// "EMCT-EC-60-M-ES-7DSS-CO-S0-CO" matches only the third entry. The entries ending in "-"
        /// match only a NOC spelled exactly that way.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{4246AFF1-CCF2-4DF6-99E2-1C2F5EB9C110}"),
                8187413, "8187413", "EMCT-EC-60-", ProductGroup, "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with flange size 60; configurable material"),
            new ProductInfo(new Guid("{2B30B9F2-815C-4B8E-8617-D19CF4FDD75C}"),
                8187414, "8187414", "EMCT-EC-80-", ProductGroup, "Integrated extra-low voltage (24Vdc…48Vdc)  servo motor with flange size 80; configurable material"),
            new ProductInfo(new Guid("{78850723-2164-4149-8744-22DFC58B475E}"),
                8187415, "8187415", "EMCT-EC-60-M-ES-7DSS-CO-S0-CO", ProductGroup, "Integrated extra-low voltage (24Vdc…48Vdc)  servo motor with flange size 60; straight M12 connectors; Option CANopen")
        };
        #endregion

        /// <summary>
        /// Returns "&lt;ID&gt; EMCT", the ID string and product group separated by one space.
        /// </summary>
        public static string BlackListItem()
        {
            return $"{ID} {ProductGroup}";
        }

        public DeviceEMCT(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, UniqueDeviceId, new Guid(ID), ProductGroup, scanHandler, ProductInfos)
        {
        }

        public override bool SupportsInternetUpdate => false;

        /// <summary>
        /// Unlike the CACN and CAMF types, this family reports that a home page can be launched.
        /// </summary>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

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
        /// All of these capability answers are constants and do not look at the device argument.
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
        /// Exactly one extension, so the factories' [0] always yields "pck".
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        /// <summary>
        /// Builds a handler with a fresh CompatibilityManager and then attaches the service
        /// provider, late-binding path and device data.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Same handler, configured only with the base properties for the given device.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }


        /// <summary>
        /// Device-less form; null is accepted because the extension override ignores its argument.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        /// <summary>
        /// For network data, NOC is returned as reported; GetProductInfo compares this same NOC
        /// property with order codes.
        /// </summary>
        public override string GetNOC(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            return netInfo == null ? base.GetNOC(device) : netInfo.NOC;
        }

        /// <summary>
        /// Returns null for non-network data, or when no order code equals NOC ignoring case under
        /// the invariant culture; otherwise it returns the first equal entry.
        /// </summary>
        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null) return null;
            return GetProductInformations(device)
                .FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Network data yields the application type as text, with no catalog check; other data goes
        /// to the base implementation.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            if (!(device is NetInformationVar netInfo))
                return base.GetPartNumber(device);
            return Convert.ToString(netInfo.ApplicationType);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        /// <summary>
        /// Base categories first, then ElectricDrive appended at the end.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);

            catList.Add(DeviceCategory.ElectricDrive);
        }

    }
}
