/*
 * Describes the CTEU-VN VARAN fieldbus module with hardware type id "25" and one ProductInfo. The
 * part number comes from the ProductInfo that matches a network device, with the base as fallback;
 * the description and family name are fixed. File upload, file download and version reading all
 * depend on whether the device allows the identification packet command. LED identification
 * depends on its own command. In each case, a command the device does not define counts as
 * possible.
 */
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCTEU_VN : DeviceBase
    {

        /// <summary>
        /// The enum type is passed to AddImages, and its single member name identifies the module's
        /// image.
        /// </summary>
        private enum Device
        {
            CTEU_VN = 1
        }


        #region Device Specification

        /// <summary>
        /// Internal, so other code in the assembly can refer to this type. The constructor passes
        /// the literal "CTEU-VN", which has the same value as HARDWARE_TYPE_NAME.
        /// </summary>
        internal const string ID = "94DC9BD0-37E2-4C42-AF59-2B0D202C65D7";
        internal const string HARDWARE_TYPE_NAME = "CTEU-VN";

        #endregion

        public DeviceCTEU_VN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "25", new Guid(ID), "CTEU-VN",
            scanHandler, new List<ProductInfo> { new ProductInfo(new Guid("B45DE856-5901-4058-A5D0-8D002DF54E4D"), 1, "8087559", "CTEU-VN", "Busmodul", "Fieldbus Module CTEU VARAN") })
        {
            AddImages(typeof(Device), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        /// <summary>
        /// For a network device with application type 1, this gives "8087559". A non-matching or
        /// non-network device gets the base part number.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            NetInformationVar netDevice = device as NetInformationVar;
            if (netDevice != null)
            {
                ProductInfo productInfo = GetProductInfo(device);
                if (productInfo == null) return base.GetPartNumber(device);
                return productInfo.PartNumber;
            }
            return base.GetPartNumber(device);
        }

        #region Common

        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        #region Featurelist

        /// <summary>
        /// The gate is the IdentificationPacket command, the same one used for file download and
        /// version reading, so all three change together. It returns false only when the device
        /// defines the command and refuses it.
        /// </summary>
        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            bool isCommandDefined;
            bool isCommandPossible = IsCommandPossible(device, ProtocolDefinitions.Command.IdentificationPacket, out isCommandDefined);
            return isCommandDefined ? isCommandPossible : true;
        }

        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            bool isCommandDefined;
            bool isCommandPossible = IsCommandPossible(device, ProtocolDefinitions.Command.IdentificationPacket, out isCommandDefined);
            return isCommandDefined ? isCommandPossible : true;
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool isCommandDefined;
            bool isCommandPossible = IsCommandPossible(device, ProtocolDefinitions.Command.IdentificationPacket, out isCommandDefined);
            return isCommandDefined ? isCommandPossible : true;
        }

        /// <summary>
        /// LED identification has its own command; an undefined command counts as possible.
        /// </summary>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool isCommandDefined;
            bool isCommandPossible = IsCommandPossible(device, ProtocolDefinitions.Command.LEDIdentification, out isCommandDefined);
            return isCommandDefined ? isCommandPossible : true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }


        /// <summary>
        /// No home page is offered, unlike the CPX modules.
        /// </summary>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return false;
        }

        #endregion

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Fixed text; it is not read from the ProductInfo.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return "Fieldbus Module CTEU-VN";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CTEU";
        }

        /// <summary>
        /// Keeps the base categories and adds Fieldbus.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Fieldbus);
        }

        public override bool SupportsInternetUpdate { get { return true; } }
    }
}
