/*
 * Describes one physical device type with hardware type id "44", a single product entry and every
 * maintenance action switched off: no firmware download, reboot, identification, diagnosis, home
 * page, Telnet or IP setting. Description, family name and ToString return constants. Part number,
 * order code and type name come from the single product entry, with fallbacks when the list does
 * not hold exactly one. The generic display string still reads the ENGP flags from the scanned
 * device's protocol information, independent of SupportsENGP and SupportsENGPoverENGT, which both
 * return false.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Services;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_AP_I_EC_M12_EX2_CS : DeviceBase
    {
        /// <summary>
        /// The value 1 is the application type stored in the only product entry passed to the base
        /// constructor.
        /// </summary>
        enum Device {
            CPX_AP_I_EC_M12_EX2_CS = 1,
        }

        internal const string ID = "{BE0D3859-9359-4400-8152-2471F7586A57}";
        internal const string HARDWARE_TYPE_NAME = "CPX_AP_I_EC_M12_EX2_CS";
        private const string ProductGroup = "CPX_AP_I_EC_M12_EX2_CS";
        private const string ProductGroupDescription = "CPX-AP-I EtherCat interface";

        /// <summary>
        /// Returns ID followed by one space and HARDWARE_TYPE_NAME; the braces in ID stay part of
        /// the result.
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + HARDWARE_TYPE_NAME;
        }

        /// <summary>
        /// Supplies the fixed hardware type id "44" and a product list with exactly one entry, so
        /// the exactly-one checks in GetPartNumber, GetNOC and GetDeviceTypeName take the
        /// product-entry branch.
        /// </summary>
        public DeviceCPX_AP_I_EC_M12_EX2_CS(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "44", new Guid(ID), HARDWARE_TYPE_NAME, scanHandler,
            new List<ProductInfo>{
                new ProductInfo(new Guid("{935B64E3-442B-423F-8DCE-AB110F25DCAC}"), (uint)Device.CPX_AP_I_EC_M12_EX2_CS, "99999999", HARDWARE_TYPE_NAME, ProductGroup, ProductGroupDescription),
            })
        {
        }

        public override bool SupportsInternetUpdate
        {
            get { return false; }
        }



        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            return false;
        }

        public override bool SupportsENGP(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty list, in line with IsFirmwareDownloadPossible returning false.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>{ };
        }

        public override string GetDescription(ScanInformationVar device)
        {
            return ProductGroupDescription;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX-AP-I";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            List<ProductInfo> productInfos = GetProductInformations(device);
            return productInfos != null && productInfos.Count == 1 ? productInfos[0].PartNumber : base.GetPartNumber(device);
        }

        /// <summary>
        /// Asks for product information without a device. When exactly one entry comes back, its
        /// order code is the result; otherwise the result is an empty string.
        /// </summary>
        public override string GetNOC(ScanInformationVar device)
        {
            List<ProductInfo> productInfos = GetProductInformations(null);
            return productInfos != null && productInfos.Count == 1 ? productInfos[0].OrderCode : string.Empty;
        }

        /// <summary>
        /// Uses the same lookup as GetNOC, but falls back to HardwareTypeName instead of an empty
        /// string. The result is the same for every appTypeId.
        /// </summary>
        public override String GetDeviceTypeName(UInt32 appTypeId)
        {
            List<ProductInfo> productInfos = GetProductInformations(null);
            return productInfos != null && productInfos.Count == 1 ? productInfos[0].OrderCode : HardwareTypeName;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsDiagnosePossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Works as in DeviceCPX_AP_A_Base: it returns an empty string when generic information is
        /// missing, and otherwise the base text plus the two ENGP lines.
        /// </summary>
        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            string retVal = string.Empty;
            Zallevia.Scan.GenericMulticast.NetInformationVar d = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (d == null || !d.ContainsGenericDeviceInformation)
                return retVal;

            retVal = base.GetGenericDisplayString(device, console);
            GenericProtocolDeviceInformation deviceInfo = new GenericProtocolDeviceInformation(d.GenericDeviceInformation);
            retVal += "ENGP over ENGT:\t" + deviceInfo.SupportsENGPoverENGT() + Environment.NewLine;
            retVal += "ENGP:\t\t" + deviceInfo.SupportsENGP() + Environment.NewLine;

            return retVal;
        }

        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }
    }
}
