/*
 * Registers the CAMF device family with the scanner through its identity constants, a two-entry
 * catalog, fixed capability answers and firmware handlers for .pck packages. Network scan results
 * are matched to a catalog entry by the order code in NetInformationVar. The part number, however,
 * is read directly from the device's ApplicationType, and the catalog is not consulted for it. The
 * three firmware factory overloads build the same handler and differ only in how it is configured
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CAMF.Managers;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCAMF : DeviceBase
    {
        /// <summary>
        /// String form is reused by BlackListItem; the constructor turns it into a Guid for the
        /// base class.
        /// </summary>
        public const string ID = "DFECE83B-6277-496F-8BB1-E81E05DC3A74";
        public const string UniqueDeviceId = "45";
        public const string ProductGroup = "CAMF";

        #region Scanner constant definitions for this device (PLEASE DO NOT MODIFY!)

        /// <summary>
        /// Handed to DeviceBase and searched by GetProductInfo; the two entries differ in order
        /// code, which is what the lookup compares.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{A8DF72B9-0357-4672-B013-643F0E8746A9}"),
                8223428, "8223428", "CAMF-M5-PI-C15-1C-MP", ProductGroup, "Power Interface Module"),
            new ProductInfo(new Guid("{A8DF72B9-0357-4672-B013-643F0E8746A9}"),
                8223429, "8223429", "CAMF-M5-PI-C15-11A-P3-MP", ProductGroup, "Power Interface Module")
        };
        #endregion

        /// <summary>
        /// Produces "&lt;ID&gt; CAMF": the ID string, a single space, then the product group.
        /// </summary>
        public static string BlackListItem()
        {
            return $"{ID} {ProductGroup}";
        }

        public DeviceCAMF(IScanHandler scanHandler, ICommandManager commandManager) :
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
        /// Like the neighbouring answers, this is constant and does not inspect the device.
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
        /// A single-element list, so the factories' [0] always returns "pck".
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        /// <summary>
        /// A new CompatibilityManager is created per handler, so handlers share no compatibility
        /// state; this overload also attaches the service provider and late-binding path.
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
        /// Passes null as device both to the extension query, which ignores it, and to the base
        /// attach step.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        /// <summary>
        /// Returns null for non-network data or an unlisted NOC; otherwise the first entry whose
        /// order code equals NOC ignoring case, e.g. "camf-m5-pi-c15-1c-mp" finds the first entry.
        /// </summary>
        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo == null) return null;
            return GetProductInformations(device)
                .FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Non-network data defers to the base; network data yields the application type as text,
        /// without checking the catalog.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo == null)
                return base.GetPartNumber(device);
            return Convert.ToString(netInfo.ApplicationType);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        /// <summary>
        /// Calling the base first keeps its categories ahead of ElectricDrive.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);

            catList.Add(DeviceCategory.ElectricDrive);
        }

    }
}
