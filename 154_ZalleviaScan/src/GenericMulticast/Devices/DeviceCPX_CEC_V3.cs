/*
 * Describes the CPX-CEC-V3 embedded controllers to the scanner. Each of the three variants, C1, M1
 * and S1, is known under two application type ids. Every id-based lookup (type name, description,
 * ident code) maps both ids of a variant to the same answer. Unknown ids fall back to the base
 * class or to the hardware type name. Beyond the fixed capability flags, it builds CEC2 FTP and
 * backup services and a CECC boot-project service. It also formats CBUS revision data from the
 * generic device information and words the confirmation shown before a firmware download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Scan.Firmware;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.GenericMulticast.Firmware;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCPX_CEC_V3 : DeviceCPX
    {
        public const string ID = "3e69ec90-7a42-41ee-8a5a-f07ba89c90e2";

        /// <summary>
        /// Each variant appears twice, once under its low id and once under the id whose name ends
        /// in an underscore; the switches below always list the pair together.
        /// </summary>
        private enum DeviceVariants
        {
            CPX_CEC_C1_V3 = 0x01,
            CPX_CEC_C1_V3_ = 0x0A,
            CPX_CEC_M1_V3 = 0x02,
            CPX_CEC_M1_V3_ = 0x14,
            CPX_CEC_S1_V3 = 0x03,
            CPX_CEC_S1_V3_ = 0x1E
        }

        public override string ToString()
        {
            // Shows the family with an ellipsis rather than one variant, which differs from the
            // hardware type name "CPX-CEC-V3" passed to the base.
            return "CPX-CEC-...-V3";
        }

        /// <summary>
        /// The two ProductInfo entries of a variant carry different GUIDs and ids but the same part
        /// number and texts, so GetPartNumber gives one answer for both ids.
        /// </summary>
        public DeviceCPX_CEC_V3(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "13", new Guid(ID), "CPX-CEC-V3", scanHandler, new List<ProductInfo>
            {
                new ProductInfo(new Guid("{6652A247-B77E-4005-82FD-A29DF695227F}"),  0x01, "3473128", "CPX-CEC-C1-V3", "CPX", "CODESYS V3 embedded controller CPX-CEC-C1-V3 with CANopen interface for CPX"),
                new ProductInfo(new Guid("{9EC3D521-7E51-4095-822F-C0E021F7716E}"),  0x0A, "3473128", "CPX-CEC-C1-V3", "CPX", "CODESYS V3 embedded controller CPX-CEC-C1-V3 with CANopen interface for CPX"),
                new ProductInfo(new Guid("{26AC02F9-5177-4FDA-8BAF-6228F65F1FAC}"),  0x02, "3472765", "CPX-CEC-M1-V3", "CPX", "CODESYS V3 SoftMotion embedded controller CPX-CEC-M1-V3 for CPX"),
                new ProductInfo(new Guid("{AC8A75DA-B33E-42F9-A35C-6838741F4E4C}"),  0x14, "3472765", "CPX-CEC-M1-V3", "CPX", "CODESYS V3 SoftMotion embedded controller CPX-CEC-M1-V3 for CPX"),
                new ProductInfo(new Guid("{6CC70434-98CC-4F77-8C71-10B74F76C73F}"),  0x03, "3472425", "CPX-CEC-S1-V3", "CPX", "CODESYS V3 embedded controller CPX-CEC-S1-V3 with RS232 interface for CPX"),
                new ProductInfo(new Guid("{B890C682-A99D-47C8-AFDE-2CFB38DF62F6}"),  0x1E, "3472425", "CPX-CEC-S1-V3", "CPX", "CODESYS V3 embedded controller CPX-CEC-S1-V3 with RS232 interface for CPX"),
            })
        {
        }

        public override string GetMessageBeforeFirmwareDownload(TranslationTable translationTable,
            string rootedFirmwareFile, string deviceDisplayName)
        {
            // Two translated warning lines come first, then a blank line, then the confirmation
            // text given the firmware's bare file name (Path.GetFileName drops the directory) and
            // the device display name.
            return translationTable.Translate("ReallyDownloadFirmwareWithWarning-1") + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmwareWithWarning-2") + Environment.NewLine + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmware", Path.GetFileName(rootedFirmwareFile), deviceDisplayName);
        }

        public override bool IsPlcController(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }

        public override string FirmwareAssemblyTypeName
        {
            // The same CEC2 naming appears in the FTP and backup service types and in the
            // .cec2_bak and cec2f extensions of this class.
            get { return "CPX-CEC2"; }
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override String GetApplication()
        {
            return "CoDeSys V3";
        }

        public override String GetDeviceTypeName(UInt32 appTypeId)
        {
            // Example: appTypeId 0x14 hits CPX_CEC_M1_V3_ and returns "CPX-CEC-M1-V3", exactly as
            // 0x02 does; any id not listed returns the HardwareTypeName property.
            switch (appTypeId)
            {
                case (uint)DeviceVariants.CPX_CEC_C1_V3:
                case (uint)DeviceVariants.CPX_CEC_C1_V3_:
                    return "CPX-CEC-C1-V3";
                case (uint)DeviceVariants.CPX_CEC_M1_V3:
                case (uint)DeviceVariants.CPX_CEC_M1_V3_:
                    return "CPX-CEC-M1-V3";
                case (uint)DeviceVariants.CPX_CEC_S1_V3:
                case (uint)DeviceVariants.CPX_CEC_S1_V3_:
                    return "CPX-CEC-S1-V3";
                default:
                    return HardwareTypeName;
            }
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            // The display name is the same string as the type name, so both fall back together for
            // unknown ids.
            return GetDeviceTypeName(appTypeId);
        }

        public override Boolean IsIdentificationPossible(ScanInformationVar device)
        {
            Boolean notSupportedInCurrentOSResponse;
            // False only when the device marked FirmwareUpdateV3 as unsupported in its current OS
            // and the probe failed as well; without that mark identification is reported possible
            // regardless of the probe.
            var success = IsCommandPossible(device, ProtocolDefinitions.Command.FirmwareUpdateV3,
                out notSupportedInCurrentOSResponse);
            return !notSupportedInCurrentOSResponse || success; // auf dieses aktuell unverst?ndliche Konstrukt wurde sich nach reiflicher Analyse geeinigt
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsBootProjectDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // Unlike the FTP and backup services, the timeout goes into the constructor, and the
            // device argument is not read.
            return new BootFileDownloadServiceCECC(serviceProvider, timeout);
        }

        public override Boolean IsFileDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsFileUploadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // The timeout is set on the new FTP service after construction; the device is not
            // read.
            return new FtpServiceCEC2(serviceProvider) { Timeout = timeout };
        }

        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
	        return new BackupServiceCEC2(serviceProvider) {Timeout = timeout};
        }

        public override Boolean IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsFirmwareDownloadWithBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            // Five BackupSelection flags are combined, so a backup can cover the RemData, BootApp,
            // ConfigFile, Files and WebVisu parts, while CDPX offers BootApp alone.
            return DeviceType.BackupSelection.RemData
                   | DeviceType.BackupSelection.BootApp
                   | DeviceType.BackupSelection.ConfigFile
                   | DeviceType.BackupSelection.Files
                   | DeviceType.BackupSelection.WebVisu;
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".cec2_bak";
        }

        public override String GetGenericDisplayString(ScanInformationVar device, Boolean console)
        {
            NetInformationVar dev = device as NetInformationVar;

            // Non-network devices and devices that sent no generic information get an empty
            // string.
            if (dev == null || !dev.ContainsGenericDeviceInformation) return String.Empty;

            GenericCECandCMXXDeviceInformation genInfo = new GenericCECandCMXXDeviceInformation(dev.GenericDeviceInformation);

            String retVal = String.Empty;
            // An invalid parse of the generic information leaves the result empty.
            if (genInfo.IsValid)
            {
                // The headline revision is the larger of the hardware and software CBUS counts,
                // with both listed after it; for HW 3 and SW 5 the line reads "CBUS-Rev.:", a tab,
                // "5 (HW:3, SW:5)" and CR LF, and on a tie the software count is shown, which is
                // the same number.
                retVal = "CBUS-Rev.:\t" + (genInfo.HardwareCBUSRevisionCount > genInfo.SoftwareCBUSRevisionCount ?
                    Convert.ToString(genInfo.HardwareCBUSRevisionCount) : Convert.ToString(genInfo.SoftwareCBUSRevisionCount))
                    + " (HW:" + Convert.ToString(genInfo.HardwareCBUSRevisionCount)
                    + ", SW:" + Convert.ToString(genInfo.SoftwareCBUSRevisionCount) + ")\r\n";
            }

            return retVal;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // The extension has no leading dot, unlike BackupFileExtension.
            return new List<string> { "cec2f" };
        }

        /// <summary>
        /// A device that is not a NetInformationVar, a null device or an unknown id falls through to
        /// the base description.
        /// </summary>
        public override String GetDescription(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo != null)
            {
                // Example: ApplicationType 0x1E casts to CPX_CEC_S1_V3_ and yields the serial
                // interface text, just as 0x03 does.
                switch ((DeviceVariants) netInfo.ApplicationType)
                {
                    case DeviceVariants.CPX_CEC_C1_V3:
                    case DeviceVariants.CPX_CEC_C1_V3_:
                        return "CODESYS Embedded Controller - CANopen";

                    case DeviceVariants.CPX_CEC_M1_V3:
                    case DeviceVariants.CPX_CEC_M1_V3_:
                        return "CODESYS Embedded Controller - SoftMotion";

                    case DeviceVariants.CPX_CEC_S1_V3:
                    case DeviceVariants.CPX_CEC_S1_V3_:
                        return "CODESYS Embedded Controller - Serial interface";
                    default:
                        break;
                }
            }
            return base.GetDescription(device);
        }

        public override String GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override String GetPartNumber(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo != null)
            {
                var productInfo = GetProductInfo(device);
                // A network device without a matching product entry falls back to the base part
                // number, not to a placeholder string as in the CDPX type.
                if (productInfo == null) return base.GetPartNumber(device);
                return productInfo.PartNumber;
            }
            return base.GetPartNumber(device);
        }

        public override string GetIdentcode(ScanInformationVar device)
        {
            var netInfo = device as NetInformationVar;
            if (netInfo != null)
            {
                // Ident codes follow the same id pairs as GetDescription, with S1 mapped to T32
                // while C1 and M1 map to T33 and T34; unknown ids and non-network devices use the
                // base ident code.
                switch ((DeviceVariants)netInfo.ApplicationType)
                {
                    case DeviceVariants.CPX_CEC_C1_V3:
                    case DeviceVariants.CPX_CEC_C1_V3_:
                        return "T33";
                    case DeviceVariants.CPX_CEC_M1_V3:
                    case DeviceVariants.CPX_CEC_M1_V3_:
                        return "T34";
                    case DeviceVariants.CPX_CEC_S1_V3:
                    case DeviceVariants.CPX_CEC_S1_V3_:
                        return "T32";
                    default:
                        break;
                }
            }
            return base.GetIdentcode(device);
        }

        public override bool IsFMTConfigurable(ScanInformationVar device)
        {
            return true;
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            // The resulting order is the base entries, then CPX from DeviceCPX, then Controller.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
        }

        public override int GetRebootTimeout(ScanInformationVar device)
        {
            // The same value is returned for every variant and the device is not read.
            return 120;
        }
    }
}
