/*
 * Describes a drive model to the scanner, including how its firmware is handled. Unlike a plain
 * catalogue device, it reports firmware download as possible, allows several downloads and needs a
 * reboot after its IP address is set. All three CreateFirmwareHandler overloads build the same
 * CMMT_AS_MP FirmwareHandler around a CMAD CompatibilityManager and the ".pck" extension. They
 * differ only in which base routine attaches properties to the handler. The product lookup and
 * part number follow the NOC-matching scheme of the other devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers;
using CMMT_AS_MP = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using CompatibilityManager = Zallevia.Scan.GenericMulticast.Firmware.CMAD.Managers.CompatibilityManager;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMAD : DeviceBase
    {
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{98BCD12F-8F20-429C-B7A6-3A724057F52C}"), 8162176, "8162176", "CMAD-C2-1-MP", "CMAD", "???")
        };

        /// <summary>
        /// Written without braces, which new Guid still parses; BlackListItem therefore yields this
        /// unbraced text, a space and "CMAD".
        /// </summary>
        public const string ID = "EA90E0E1-5528-4B09-82B1-501BB937E5E5";

        public const string UniqueDeviceId = "47";

        public const string ProductGroup = "CMAD";

        public static string BlackListItem() => ID + " " + ProductGroup;

        public DeviceCMAD(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, UniqueDeviceId, new Guid(ID), ProductGroup, scanHandler, ProductInfos)
        {
        }

        public override bool SupportsInternetUpdate => false;

        public override bool IsHostNameValidUri(ScanInformationVar device) => false;

        public override bool IsPhysicalDevice(ScanInformationVar device) => true;

        public override bool IsIdentificationPossible(ScanInformationVar device) => true;

        /// <summary>
        /// Setting a new IP address is reported as needing a device reboot.
        /// </summary>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device) => true;

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device) => true;

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device) => false;
        /// <summary>
        /// Several firmware downloads may be run, alongside the single-download capability above.
        /// </summary>
        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device) => true;

        /// <summary>
        /// Each handler below reads element [0] of this list, so the extension given to every
        /// handler is "pck".
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device) => new List<string> { "pck" };
        

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // Through the alias, CompatibilityManager here is the CMAD.Managers type, while the
            // handler class comes from CMMT_AS_MP; a new manager is made for each handler.
            IFirmwareHandler firmwareHandler = new CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            // The editor-aware overload also passes the service provider and late-binding path on
            // to the handler.
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            // Only the base properties for this device are attached; no editor services are
            // involved.
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // Passing null is harmless because GetFirmwareFileExtensions ignores its argument and
            // still yields "pck".
            IFirmwareHandler firmwareHandler = new CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(null)[0]);
            // With no device, the base properties are attached for null.
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null) return null;

            // Takes the first product whose order code equals the NOC, ignoring case under
            // invariant culture; otherwise null.
            return GetProductInformations(device).FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            if (!(device is NetInformationVar netInfo)) return base.GetPartNumber(device);

            var productInfo = GetProductInfo(device);
            // Uses the catalogue part number on a match, and the base part number for an unknown
            // NOC.
            return productInfo == null ? base.GetPartNumber(device) : productInfo.PartNumber;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            // ElectricDrive is appended after whatever the base class adds.
            catList.Add(DeviceCategory.ElectricDrive);
        }
    }
}
