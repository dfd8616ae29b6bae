/*
 * Describes a second controller family to the scanner. It has two catalogue entries, fixed
 * identifiers and capability answers that rule out internet update and firmware download. A
 * NetInformationVar's NOC picks the catalogue entry for the part number. Its generic device
 * information, when present, decides the three protocol-support queries. Non-network scan results
 * fall back to the base class or to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCEPE : DeviceBase
    {
        /// <summary>
        /// Two entries share the group "CEPE"; GetProductInfo tells them apart only by matching the
        /// device NOC against each order code.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            
            new ProductInfo(new Guid("{90DB367A-9822-4523-B38F-380C7589F8F2}"), 8165400, "8165400", "CEPE-H8GB-128GB-C1", "CEPE", "???"),
            new ProductInfo(new Guid("{046BAC80-1C47-49E8-A25F-BB809BCBE8C4}"), 8165401, "8165401", "CEPE-H8GB-128GB-M1", "CEPE", "???")
        };


        /// <summary>
        /// Parsed with new Guid in the constructor, so it must stay a valid GUID string or
        /// construction throws.
        /// </summary>
        public const string ID = "{09C1F53D-81CB-4ACC-9944-D795317B0AC1}";
        public const string UniqueDeviceId = "49";
        public const string ProductGroup = "CEPE";

        public DeviceCEPE(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, UniqueDeviceId, new Guid(ID), ProductGroup, scanHandler, ProductInfos)
        {
        }

        /// <summary>
        /// The application type id plays no part; the display name is always the base
        /// HardwareTypeName.
        /// </summary>
        public override string GetDeviceTypeDisplayName(uint appTypeId) => HardwareTypeName;

        public override bool SupportsInternetUpdate => false;
        public override bool IsHostNameValidUri(ScanInformationVar device) => false;
        public override bool IsPhysicalDevice(ScanInformationVar device) => true;
        public override bool IsIdentificationPossible(ScanInformationVar device) => true;
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device) => false;
        /// <summary>
        /// No firmware download is offered for this family, whatever the scan result.
        /// </summary>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device) => false;
        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device) => false;
        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device) => false;

        /// <summary>
        /// The single extension comes back in a new list on each call.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device) => new List<string> { "rauc" };

        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo == null) return null;

            // The comparison ignores case under invariant culture and takes the first hit, so if
            // two entries shared an order code the earlier one would win.
            return GetProductInformations(device).FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Non-network results cannot be matched by NOC and use the base part number.
            if (!(device is NetInformationVar netInfo)) return base.GetPartNumber(device);

            var productInfo = GetProductInfo(device);
            // A NOC that matches neither entry also yields the base part number.
            return productInfo == null ? base.GetPartNumber(device) : productInfo.PartNumber;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return ProductGroup;
        }

        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            // Both a NetInformationVar and its generic information are required; otherwise this
            // reports no support.
            if (!(device is NetInformationVar netInfo) || !netInfo.ContainsGenericDeviceInformation) return false;

            // The raw generic information is wrapped afresh for each query and the wrapper's own
            // answer is returned unchanged.
            GenericProtocolDeviceInformation genericProtocolDeviceInformation = new GenericProtocolDeviceInformation(netInfo.GenericDeviceInformation);
            return genericProtocolDeviceInformation.SupportsENGPoverENGT();
        }

        public override bool SupportsENGP(ScanInformationVar device)
        {
            if (!(device is NetInformationVar netInfo) || !netInfo.ContainsGenericDeviceInformation) return false;

            // Same guard and wrapper as the other protocol checks; only the queried capability
            // differs.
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
            // Calling the base first keeps its categories ahead of ElectricDrive in the list.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.ElectricDrive);
        }
    }
}
