/*
 * Describes an integrated servo-motor family to the scanner. It has a large catalogue of order
 * codes, fixed identifiers, capability answers that allow single and multiple firmware downloads,
 * and a reboot after an IP change. Firmware handlers pair the CMMT_AS_MP FirmwareHandler with the
 * EMCT CompatibilityManager and the ".pck" extension, with properties attached by one of two base
 * routines. Network scan results supply the NOC for GetNOC and for catalogue lookup, but the part
 * number comes from the device's application type instead of the catalogue. The family name
 * reported is "EMCT" while the group stays "EMCS".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers;
using Zallevia.Scan.GenericMulticast.Firmware.EMCT.Managers;
using CMMT_AS_MP = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using CompatibilityManager = Zallevia.Scan.GenericMulticast.Firmware.EMCT.Managers.CompatibilityManager;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceEMCS_ST : DeviceBase
    {
        /// <summary>
        /// Thirty-two entries with consecutive numbers from 8218635 to 8218666. Each carries the
        /// group "EMCS" and identical description text, so only the order-code string, matched
        /// against the device NOC in GetProductInfo, tells them apart.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>
        {
            new ProductInfo(new Guid("{7545137E-1B17-4B80-B6B0-3DC77359704B}"), 8218635, "8218635", "EMCS-ST-42-L-7DSS-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{41611206-2D81-4530-B967-B988EB80C1F4}"), 8218636, "8218636", "EMCS-ST-42-L-7DSSB-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{7852C3E7-3275-4791-AF0A-15163A723531}"), 8218637, "8218637", "EMCS-ST-42-L-7DSM-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{51FDAA89-22A4-435D-86D3-232D54C4AAFB}"), 8218638, "8218638", "EMCS-ST-42-L-7DSMB-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{8E176F5A-B40B-4DC8-9875-C3A94D6A7408}"), 8218639, "8218639", "EMCS-ST-42-L-7DSS-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{A502D9F0-EE4F-4BF1-9E41-D14F471B9B68}"), 8218640, "8218640", "EMCS-ST-42-L-7DSSB-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{8D886781-415F-4268-8F36-1E3E96C0028A}"), 8218641, "8218641", "EMCS-ST-42-L-7DSM-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{D6DCB025-88B2-4A21-80E9-F47D398D4573}"), 8218642, "8218642", "EMCS-ST-42-L-7DSMB-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{CA83D369-46F6-4B49-BCB3-B4134B633513}"), 8218643, "8218643", "EMCS-ST-42-L-7TSS-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{019B48BF-6582-433A-8908-C0D1761A30A7}"), 8218644, "8218644", "EMCS-ST-42-L-7TSSB-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{C44BA333-FF21-42FC-AF83-EEFC508F7DCE}"), 8218645, "8218645", "EMCS-ST-42-L-7TSM-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{7CB37E7D-48F7-4195-B133-D43F5B754A12}"), 8218646, "8218646", "EMCS-ST-42-L-7TSMB-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{35ACD3CA-FC90-46D3-8809-DD863AAF102E}"), 8218647, "8218647", "EMCS-ST-42-L-7TSS-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{1C816BD3-656B-4CB3-956C-44267FF14E8B}"), 8218648, "8218648", "EMCS-ST-42-L-7TSSB-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{26E25F51-0921-4B20-82F9-F2122E79297E}"), 8218649, "8218649", "EMCS-ST-42-L-7TSM-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{B389DC65-E5F3-4190-9224-6638F4DB728C}"), 8218650, "8218650", "EMCS-ST-42-L-7TSMB-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{0E3ECA71-E33C-42AF-881A-7353FB035DD6}"), 8218651, "8218651", "EMCS-ST-57-M-7DSS-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{4C2FACFB-FA94-48B8-8097-19A03A598F2E}"), 8218652, "8218652", "EMCS-ST-57-M-7DSSB-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{F1977454-4A84-461F-BF04-60BF348ACD09}"), 8218653, "8218653", "EMCS-ST-57-M-7DSM-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{CA1A0B04-3B19-4B00-846F-ABFBB33FA5FC}"), 8218654, "8218654", "EMCS-ST-57-M-7DSMB-M-H1-PDIO-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{550E0F98-C77E-47CE-BFE9-6ACD1E9F0D04}"), 8218655, "8218655", "EMCS-ST-57-M-7DSS-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{517AC103-03A0-4C40-825D-3F91DC0E9C4D}"), 8218656, "8218656", "EMCS-ST-57-M-7DSSB-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{CFDD886D-C4AE-4656-8880-96DD5BFF46B3}"), 8218657, "8218657", "EMCS-ST-57-M-7DSM-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{8745AAC9-D2AC-40F0-86AD-7A34C5D1ADCA}"), 8218658, "8218658", "EMCS-ST-57-M-7DSMB-M-H1-LK-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{0048C7BF-08ED-495F-844B-45C2DE922239}"), 8218659, "8218659", "EMCS-ST-57-M-7TSS-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{FF3D9620-3457-40EC-AC0E-2CFB6DEED307}"), 8218660, "8218660", "EMCS-ST-57-M-7TSSB-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{6D34C112-ED95-454F-AF77-AA1CFD59783A}"), 8218661, "8218661", "EMCS-ST-57-M-7TSM-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{D3D2DEEA-4D50-4675-93FF-191471AE14B6}"), 8218662, "8218662", "EMCS-ST-57-M-7TSMB-M-H1-PDIO-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{D0313042-7543-4280-A3E8-24A3070D432B}"), 8218663, "8218663", "EMCS-ST-57-M-7TSS-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{BF316807-800F-4E6B-AA0C-D2DA4BE8F57D}"), 8218664, "8218664", "EMCS-ST-57-M-7TSSB-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{E5983FB8-B188-4786-9009-33C96BE30FC3}"), 8218665, "8218665", "EMCS-ST-57-M-7TSM-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material"),
            new ProductInfo(new Guid("{7742E070-84CB-469C-8E91-1F1DE5FD65DC}"), 8218666, "8218666", "EMCS-ST-57-M-7TSMB-M-H1-LK-S0-G2", "EMCS", "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material")
        };


        /// <summary>
        /// Parsed into a Guid for the base constructor and also used verbatim, braces included, by
        /// BlackListItem.
        /// </summary>
        public const string ID = "{50DBBBC8-C595-41D7-8D51-D293F01E06D5}";

        /// <summary>
        /// Passed to the base constructor as the unique device id alongside the parsed ID.
        /// </summary>
        public const string UniqueDeviceId = "52";

        public const string ProductGroup = "EMCS";
        /// <summary>
        /// Holds exactly the description text repeated as the last argument of every catalogue
        /// entry above.
        /// </summary>
        public const string ProductGroupDescription = "Integrated extra-low voltage (24Vdc…48Vdc) servo motor with configurable flange sizes; configurable material";

        /// <summary>
        /// Yields "{50DBBBC8-C595-41D7-8D51-D293F01E06D5} EMCS", the braced ID, one space and the
        /// group.
        /// </summary>
        public static string BlackListItem() => ID + " " + ProductGroup;

        public DeviceEMCS_ST(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, UniqueDeviceId, new Guid(ID), ProductGroup, scanHandler, ProductInfos)
        {
        }

        public override bool SupportsInternetUpdate => false;

        public override bool IsHostNameValidUri(ScanInformationVar device) => false;

        public override bool IsPhysicalDevice(ScanInformationVar device) => true;

        public override bool IsIdentificationPossible(ScanInformationVar device) => true;

        /// <summary>
        /// A reboot is reported as needed after the IP address is set.
        /// </summary>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device) => true;

        /// <summary>
        /// Firmware download is offered for every scan result, network or not.
        /// </summary>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device) => true;

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device) => false;
        /// <summary>
        /// Several downloads in one run are allowed as well.
        /// </summary>
        public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device) => true;

        /// <summary>
        /// Every handler factory below takes element [0] of this one-item list, so each handler is
        /// built for "pck".
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device) => new List<string> { "pck" };
        
        /// <summary>
        /// CompatibilityManager resolves through the alias to the EMCT.Managers type, not the
        /// CMMT_AS_MP one, although the handler class itself comes from CMMT_AS_MP. A new manager
        /// is created per handler. This overload then attaches the editor service provider and
        /// late-binding path.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            var firmwareHandler = new CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        /// <summary>
        /// The same handler and manager pairing, with only the base properties attached for the
        /// given device.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            var firmwareHandler = new CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // Null can be passed because the extension list does not depend on the device.
            var firmwareHandler = new CMMT_AS_MP.FirmwareHandler(new CompatibilityManager(), GetFirmwareFileExtensions(null)[0]);
            // The base properties are attached with no device, so anything device-specific in them
            // is left to the base class's handling of null.
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        /// <summary>
        /// A NetInformationVar supplies its NOC directly; any other scan result takes the base
        /// value.
        /// </summary>
        public override string GetNOC(ScanInformationVar device) => device is NetInformationVar netInfo ? netInfo.NOC : base.GetNOC(device);

        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo == null) return null;

            // First entry whose order code equals the NOC, ignoring case under invariant culture;
            // a NOC of "emcs-st-42-l-7dss-m-h1-pdio-g2" matches an order code written in capitals.
            // No match returns null, as does a non-network result above.
            return GetProductInformations(device).FirstOrDefault(productInformation => string.Equals(productInformation.OrderCode, netInfo.NOC, StringComparison.InvariantCultureIgnoreCase));
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // A non-network result has no ApplicationType to read, so the base part number is
            // used.
            if (!(device is NetInformationVar netInfo)) return base.GetPartNumber(device);
            // The catalogue is not consulted: the part number is the ApplicationType converted to
            // text. A device whose NOC matches no entry therefore still gets a part number here.
            return Convert.ToString(netInfo.ApplicationType);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            // Returns the literal "EMCT" rather than ProductGroup, so the family name differs from
            // the "EMCS" group used in BlackListItem and the catalogue.
            return "EMCT";
        }


        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            // The base categories come first and ElectricDrive is appended after them.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.ElectricDrive);
        }
    }
}
