/*
 * Describes the CPX-E-CEC controller family: a table of four product variants keyed by application
 * type, lookups that turn that type into a name, description, part number and image, and fixed
 * capability answers. For a network device, the reported application type selects its ProductInfo
 * through GetProductInfo and its image through a switch on the variant enum. An unknown type falls
 * back to the base values or to the C1 image. Firmware uses "ffwu" files, and backups go through
 * BackupServiceCECCX with the ".cpxecec_bak" extension. The reboot timeout is derived from the
 * firmware update timeouts.
 */
using Zallevia.Common.Translation;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Services;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_E_CEC_BC : DeviceCPX
    {
        /// <summary>
        /// Hardware type GUID handed to the base constructor as this device type's identity.
        /// </summary>
        public const string ID = "2B5923DB-EEC1-4C13-9F08-C758CB934729";
        private const string HARDWARE_TYPE_NAME = "CPX-E-CEC-BC";

        /// <summary>
        /// The values are application type ids. The enum type is passed to AddImages and the member
        /// names to GetDeviceImageName, so renaming a member changes which image is looked up.
        /// </summary>
        private enum DeviceVariants
        {
            /// <summary>
            /// Each next-gen id pairs with an original one, 81 with 8 and 91 with 9, and shares its
            /// name and part number.
            /// </summary>
            CPX_E_CEC_C1 = 8,
            CPX_E_CEC_C1_NEXT_GEN = 81,
            CPX_E_CEC_M1 = 9,
            CPX_E_CEC_M1_NEXT_GEN = 91
        }

        #region Device Specification

        /// <summary>
        /// Each entry pairs a product GUID with an application type from DeviceVariants, an order
        /// number, a name, a category label and a description. The next-gen entries repeat the text
        /// and order number of their originals, so only the GUID and type id tell them apart.
        /// </summary>
        internal static List<ProductInfo> SupportedDevices()
        {
            return new List<ProductInfo>
            {
                        new ProductInfo(new Guid("07F4259A-196D-4F07-B96E-F24244D74138"), (int)DeviceCPX_E_CEC_BC.DeviceVariants.CPX_E_CEC_C1, "5226780", "CPX-E-CEC-C1", "Controller", "Zallevia CODESYS Controller with EtherCAT"),
                        new ProductInfo(new Guid("8B98BCAC-8A8F-4579-8F57-5B0A6EE46413"), (int)DeviceCPX_E_CEC_BC.DeviceVariants.CPX_E_CEC_C1_NEXT_GEN, "5226780", "CPX-E-CEC-C1", "Controller", "Zallevia CODESYS Controller with EtherCAT"),
                        new ProductInfo(new Guid("B2265883-1A92-404E-9B31-2BDBAEEC00AB"), (int)DeviceCPX_E_CEC_BC.DeviceVariants.CPX_E_CEC_M1, "5266781", "CPX-E-CEC-M1", "Controller", "Zallevia CODESYS Controller with Motion and EtherCAT"),
                        new ProductInfo(new Guid("D5B3149C-A5D8-40BC-8A85-E96F4744AA1C"), (int)DeviceCPX_E_CEC_BC.DeviceVariants.CPX_E_CEC_M1_NEXT_GEN, "5266781", "CPX-E-CEC-M1", "Controller", "Zallevia CODESYS Controller with Motion and EtherCAT"),
            };
        }

        #endregion

        /// <summary>
        /// "26" is the hardware type id. Registering the variant images here is what lets
        /// Image600x400 index DeviceImages later.
        /// </summary>
        public DeviceCPX_E_CEC_BC(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, "26", new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, SupportedDevices())
        {
            AddImages(typeof(DeviceVariants), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        /// <summary>
        /// Builds a three-part prompt: two warning lines, a blank line, then the confirmation text.
        /// Only the file name, with its path stripped, and the device display name are filled into
        /// that text.
        /// </summary>
        public override string GetMessageBeforeFirmwareDownload(EditorSDK.Translation.TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName)
        {
            return translationTable.Translate("ReallyDownloadFirmwareWithWarning-1") + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmwareWithWarning-2") + Environment.NewLine + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmware", System.IO.Path.GetFileName(rootedFirmwareFile), deviceDisplayName);
        }

        #region Identification
        public override bool SupportsInternetUpdate { get { return true; } }
        #endregion

        #region Device Category

        /// <summary>
        /// The original and next-gen ids give the same name; for example, 81 gives "CPX-E-CEC-C1".
        /// An unknown id such as 0 gives the family name "CPX-E-CEC-BC".
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            switch (appTypeId)
            {
                case (int)DeviceVariants.CPX_E_CEC_C1:
                case (int)DeviceVariants.CPX_E_CEC_C1_NEXT_GEN:
                    return "CPX-E-CEC-C1";
                case (int)DeviceVariants.CPX_E_CEC_M1:
                case (int)DeviceVariants.CPX_E_CEC_M1_NEXT_GEN:
                    return "CPX-E-CEC-M1";
                default:
                    return HARDWARE_TYPE_NAME;
            }
        }

        /// <summary>
        /// The display name is the type name, so both follow the same id mapping.
        /// </summary>
        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        #endregion

        #region Communication

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFMTConfigurable(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        #region Common
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }



        public override string ToString()
        {
            return "CPX-E-CEC-...";
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        #endregion

        #region Featurelist

        /// <summary>
        /// IsCommandPossible also reports whether the device defines the command at all. When the
        /// device does not define it, the check counts as possible, so only a device that defines
        /// the identification packet and refuses it yields false.
        /// </summary>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool isCommandDefined;
            bool isCommandPossible = IsCommandPossible(device, ProtocolDefinitions.Command.IdentificationPacket, out isCommandDefined);
            return isCommandDefined ? isCommandPossible : true;
        }

        /// <summary>
        /// Same pattern for LED identification: an undefined command counts as possible.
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

        public override bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device)
        {
            return true;
        }


        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        #region Display

        /// <summary>
        /// For a network device, the description is the matching ProductInfo's text. When no entry
        /// matches, or the device is not a network device, the base description is used.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            NetInformationVar netDevice = device as NetInformationVar;
            if (netDevice != null)
            {
                ProductInfo productInfo = GetProductInfo(device);
                if (productInfo == null) return base.GetDescription(device);
                return productInfo.Description;
            }
            return base.GetDescription(device);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        /// <summary>
        /// Same lookup as GetDescription; for example, application type 9 or 91 gives "5266781".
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

        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            // A non-network device yields null here and keeps the default image.
            NetInformationVar netDevice = device as NetInformationVar;
            string resource = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1));
            if (netDevice != null)
            {
                // C1_NEXT_GEN (81) has no case of its own and reaches the default, which also
                // picks the C1 image. Both M1 ids pick the M1 image.
                switch (netDevice.ApplicationType)
                {
                    case (int)DeviceVariants.CPX_E_CEC_C1:
                        resource = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1));
                        break;
                    case (int)DeviceVariants.CPX_E_CEC_M1:
                    case (int)DeviceVariants.CPX_E_CEC_M1_NEXT_GEN:
                        resource = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_M1));
                        break;
                    default:
                        resource = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1));
                        break;
                }
            }
            // The key always names one of the variants that AddImages registered in the
            // constructor.
            return DeviceImages[resource];
        }
        #endregion

        /// <summary>
        /// Keeps the base categories and adds Controller, where the CPX-E-EC and CPX-E-EP modules
        /// add Fieldbus.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
        }


        /// <summary>
        /// Components is both the only backup selection offered and the default one.
        /// </summary>
        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        public override DeviceType.BackupSelection DefaultBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        /// <summary>
        /// The service provider and timeout are not used; the backup service is built from the
        /// device alone.
        /// </summary>
        public override IBackupService BackupService(ScanInformationVar device, EditorSDK.IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new Services.BackupServiceCECCX(device);
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".cpxecec_bak";
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device)
        {
            return new UpdateTimeouts(10, 15, 60, 180);
        }

        public override int GetRebootTimeout(ScanInformationVar device)
        {
            // The reboot timeout is the sum of three of the four update timeouts: pre-bootloader,
            // bootloader and startup. Which of 10, 15, 60 and 180 these are depends on the
            // UpdateTimeouts constructor's parameter order, so reordering those arguments changes
            // this result.
            UpdateTimeouts updateTimeouts = GetUpdateTimeouts(device);
            return updateTimeouts.PreBootloaderTimeout +
                   updateTimeouts.BootloaderTimeout +
                   updateTimeouts.StartupTimeout;
        }

        /// <summary>
        /// No reboot is needed before the firmware compatibility check.
        /// </summary>
        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
        }
    }
}
