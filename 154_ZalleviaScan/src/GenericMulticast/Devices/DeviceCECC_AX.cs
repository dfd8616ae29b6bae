/*
 * Describes one controller model to the scanning framework: a single catalogue entry, fixed
 * identifiers and fixed answers to the capability questions the base class asks. Each per-device
 * query starts from a ScanInformationVar. Only a NetInformationVar is read further: its NOC
 * selects the catalogue entry, and its generic device information answers the ENGP, ENGP-over-ENGT
 * and RSC queries. Any other scan result falls back to the base class or to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCECC_AX : DeviceBase
    {
        /// <summary>
        /// Catalogue passed to the base constructor together with the identifiers below; a device
        /// is tied to an entry only when GetProductInfo finds a matching order code.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{4CC7F342-90F0-4D7C-A63F-CB9CBD9CD58E}"), 8249210, "8249210", "CECC-AXI2GB-32GB-12A-C1", "CECC", "Control Unit")
        };


        public const string ID = "{07D7C00E-2804-4365-94FF-C5FF0E787390}";
        public const string UniqueDeviceId = "53";
        public const string ProductGroup = "CECC";
        /// <summary>
        /// Joins the ID text, one space and ProductGroup, giving
        /// "{07D7C00E-2804-4365-94FF-C5FF0E787390} CECC".
        /// </summary>
        public static string BlackListItem() => ID + " " + ProductGroup;
        public DeviceCECC_AX(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, UniqueDeviceId, new Guid(ID), ProductGroup, scanHandler, ProductInfos)
        {
        }

        /// <summary>
        /// appTypeId is ignored, so every application type gets the same base HardwareTypeName.
        /// </summary>
        public override string GetDeviceTypeDisplayName(uint appTypeId) => HardwareTypeName;

        public override bool SupportsInternetUpdate => false;
        public override bool IsHostNameValidUri(ScanInformationVar device) => false;
        public override bool IsPhysicalDevice(ScanInformationVar device) => true;
        public override bool IsIdentificationPossible(ScanInformationVar device) => true;
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device) => false;
        /// <summary>
        /// Firmware download is reported as impossible for every device, even though a file
        /// extension is still listed below.
        /// </summary>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device) => false;
        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device) => false;
        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device) => false;

        /// <summary>
        /// A new one-item list is built on each call, so a caller that changes it does not affect
        /// later calls.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device) => new List<string> { "rauc" };

        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo == null) return null;

            // Returns the first product whose OrderCode equals the NOC under invariant culture,
            // ignoring case, so a NOC of "abc" matches an order code "ABC"; no match returns null.
            return GetProductInformations(device).FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Only a NetInformationVar can be looked up; any other scan result gets the base part
            // number.
            if (!(device is NetInformationVar netInfo)) return base.GetPartNumber(device);

            var productInfo = GetProductInfo(device);
            // An unmatched NOC also falls back to the base value.
            return productInfo == null ? base.GetPartNumber(device) : productInfo.PartNumber;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            // Without generic device information there is nothing to ask, so the answer is false
            // instead of a failed lookup.
            if (!(device is NetInformationVar netInfo) || !netInfo.ContainsGenericDeviceInformation) return false;

            // A new wrapper is built from the raw generic information on every call, and no result
            // is cached between calls.
            GenericProtocolDeviceInformation genericProtocolDeviceInformation = new GenericProtocolDeviceInformation(netInfo.GenericDeviceInformation);
            return genericProtocolDeviceInformation.SupportsENGPoverENGT();
        }

        public override bool SupportsENGP(ScanInformationVar device)
        {
            if (!(device is NetInformationVar netInfo) || !netInfo.ContainsGenericDeviceInformation) return false;

            GenericProtocolDeviceInformation genericProtocolDeviceInformation = new GenericProtocolDeviceInformation(netInfo.GenericDeviceInformation);
            return genericProtocolDeviceInformation.SupportsENGP();
        }

        public override bool SupportsRSC(ScanInformationVar device)
        {
            if (!(device is NetInformationVar netInfo) || !netInfo.ContainsGenericDeviceInformation) return false;

            GenericProtocolDeviceInformation genericProtocolDeviceInformation = new GenericProtocolDeviceInformation(netInfo.GenericDeviceInformation);
            return genericProtocolDeviceInformation.SupportsRSC();
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            // The base categories go in first, so ElectricDrive always follows them in the list.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.ElectricDrive);
        }
    }
}
