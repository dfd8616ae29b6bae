using System;
using System.IO;
using System.Collections.Generic;

using Zallevia.Scan.GenericMulticast;

using Zallevia.Scan.GenericUnicast.Firmware;
using Zallevia.Scan.GenericUnicast.Services;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.WAY;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// Product class of the device CPX-E-CEC
    /// </summary>
    public class DeviceCPX_E_CEC : DeviceCPX
    {
        /// <summary>
        /// The numeric values are the application type ids the devices report; switches and product
        /// entries cast them to uint and compare them with ApplicationType.
        /// </summary>
        public enum DeviceVariants
        {
            /// <summary>
            /// Zallevia 4252741 controller with PROFINET
            /// </summary>
            CPX_E_CEC_C1_PN = 2,
            /// <summary>
            /// Zallevia 4252743 controller with PROFINET, motion control
            /// </summary>
            CPX_E_CEC_M1_PN = 3,
            /// <summary>
            /// Zallevia 4252742 controller with Ethernet/IP
            /// </summary>
            CPX_E_CEC_C1_EP = 4,
            /// <summary>
            /// Zallevia 4252744 controller with Ethernet/IP and motion control
            /// </summary>
            CPX_E_CEC_M1_EP = 5
        }

        public const string ID = "D4B596B6-2D61-4B93-8119-9D2B9E7EFA7B";
        private const string HARDWARE_TYPE_NAME = "CPX-E-CEC";

        internal static List<ProductInfo> SupportedDevices()
        {
            // Each variant links its enum value to a part number, display name and description,
            // and GetProductInfo lookups depend on these entries.
            return new List<ProductInfo>(new ProductInfo[]
            {
                new ProductInfo(new Guid("{BFC622C6-BF4E-4463-9A20-196221BC9584}"), (uint) DeviceVariants.CPX_E_CEC_C1_PN, "4252741", "CPX-E-CEC-C1-PN", "Controller","Zallevia CODESYS Controller with PROFINET and EtherCAT"), 
                new ProductInfo(new Guid("{A2BCF56B-B538-4F1F-8100-C5D70F613F4C}"), (uint) DeviceVariants.CPX_E_CEC_M1_PN, "4252743", "CPX-E-CEC-M1-PN", "Controller","Zallevia CODESYS Controller with Motion, PROFINET and EtherCAT"), 
                new ProductInfo(new Guid("{6571BE7C-6126-4A59-B3D4-D2CB9F660B7F}"), (uint) DeviceVariants.CPX_E_CEC_C1_EP, "4252742", "CPX-E-CEC-C1-EP", "Controller","Zallevia CODESYS Controller with EtherNet/IP"), 
                new ProductInfo(new Guid("{51CD7D2E-03B2-4BA9-A0CD-0E85CA1CAC81}"), (uint) DeviceVariants.CPX_E_CEC_M1_EP, "4252744", "CPX-E-CEC-M1-EP", "Controller","Zallevia CODESYS Controller with Motion and EtherNet/IP")
            });
        }
        #region ISQueriableDevice Members

        /// <summary>
        /// indicates if a telnet session is possible for this device
        /// </summary>
        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Indicates if this device can be configured by FMT
        /// </summary>
        /// <returns>true</returns>
        public override bool IsFMTConfigurable(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// controllers are physical devices
        /// </summary>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        #region Constructors

        public DeviceCPX_E_CEC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "18", new Guid(ID), HARDWARE_TYPE_NAME, scanHandler,SupportedDevices())
        {
            // Images are registered from the enum names, so every member of DeviceVariants needs a
            // matching embedded image for the lookup in Image600x400.
            AddImages(typeof(DeviceVariants), "Zallevia.Scan.GenericUnicast.EmbeddedResources");
        }

        public override string GetMessageBeforeFirmwareDownload(TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName)
        {
            Zallevia.Common.Translation.TranslationTable translation = (Zallevia.Common.Translation.TranslationTable)translationTable;
            // The message is built as warning line 1, a newline, warning line 2, a blank line, and
            // then the confirmation showing the bare file name and the device name.
            return String.Format("{0}{1}", translation.Translate("ReallyDownloadFirmwareWithWarning-1"), Environment.NewLine)
                 + String.Format("{0}{1}{2}", translation.Translate("ReallyDownloadFirmwareWithWarning-2"), Environment.NewLine, Environment.NewLine)
                 + translation.Translate("ReallyDownloadFirmware", Path.GetFileName(rootedFirmwareFile), deviceDisplayName);
        }

        public override bool IsPlcController(ScanInformationVar device)
        {
            return true;
        }
        public override bool SupportsInternetUpdate
        {
            get { return true; }  
        }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            switch (appTypeId)
            {
                case (uint)DeviceVariants.CPX_E_CEC_C1_PN:
                    return "CPX-E-CEC-C1-PN";
                case (uint)DeviceVariants.CPX_E_CEC_M1_PN:
                    return "CPX-E-CEC-M1-PN";
                case (uint)DeviceVariants.CPX_E_CEC_C1_EP:
                    return "CPX-E-CEC-C1-EP";
                case (uint)DeviceVariants.CPX_E_CEC_M1_EP:
                    return "CPX-E-CEC-M1-EP";
                default:
                    return HARDWARE_TYPE_NAME;
            }
        }

        #endregion

        #region Overrides of DeviceCPX
        /// <summary>
        /// Returns the display name of the device family
        /// </summary>
        public override string ToString()
        {
            return "CPX-E-CEC-...-EP/PN";
        }

        /// <summary>
        /// Get the fw file extensions of this device
        /// by default withoug the dot
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>(
                new string[] { "ffwu" });
        }

        /// <summary>
        /// Is GetVersions Possible for this device?
        /// </summary>
        /// <returns>Is GetVersions Possible for this device?</returns>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool supported;
            bool possible = IsCommandPossible(device, ProtocolDefinitions.Command.GETVERSIONS, out supported);
            // The result is true when the device does not report support for the command at all;
            // otherwise it is true only when the command is possible.
            return (!supported) || possible;
        }

        /// <summary>
        /// Returns true if the device supports identification 
        /// </summary>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool supported;
            bool possible = IsCommandPossible(device, ProtocolDefinitions.Command.IDENTIFIED, out supported);
            // The same rule applies here: when support for identification is not reported, it is
            // assumed to be possible.
            return (!supported) || possible;
        }

        /// <summary>
        /// Returns true if the device supports the possibility to reboot
        /// </summary>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Returns true if the device supports the firmwareDownloadWithBackup service
        /// </summary>
        public override bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// controllers have homepages
        /// </summary>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Returns the description
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            NetInformationVar netDevice = device as NetInformationVar;
            // A device that is not a NetInformationVar has no application type to match, so it
            // falls back to the base description.
            if (netDevice == null)
                return base.GetDescription(device);

            ProductInfo productInfo = GetProductInfo(device);
            if (productInfo == null)
                return base.GetDescription(device);

            return productInfo.Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }
        /// <summary>
        /// Returns the part number
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            NetInformationVar netDevice = device as NetInformationVar;
            if (netDevice == null)
                return base.GetPartNumber(device);

            ProductInfo productInfo = GetProductInfo(device);
            if (productInfo == null)
                return base.GetPartNumber(device);

            return productInfo.PartNumber;
        }

        /// <summary>
        /// Returns the right image as bitmap
        /// </summary>
        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            // Like the checks in GetDescription and GetPartNumber, a non-network device yields null.
            NetInformationVar generalInformationVariables = device as NetInformationVar;
            // With a null or non-network device or an unknown application type, the C1-PN image is used.
            string deviceName = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_PN));
            if (generalInformationVariables != null)
            {
                switch (generalInformationVariables.ApplicationType)
                {
                    case (uint)DeviceVariants.CPX_E_CEC_C1_PN:
                        deviceName = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_PN));
                        break;
                    case (uint)DeviceVariants.CPX_E_CEC_C1_EP:
                        deviceName = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_EP));
                        break;
                    case (uint)DeviceVariants.CPX_E_CEC_M1_PN:
                        deviceName = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_M1_PN));
                        break;
                    case (uint)DeviceVariants.CPX_E_CEC_M1_EP:
                        deviceName = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_M1_EP));
                        break;
                    default:
                        deviceName = GetDeviceImageName(Enum.GetName(typeof(DeviceVariants), DeviceVariants.CPX_E_CEC_C1_PN));
                        break;
                }
            }

            // The indexer throws when no image was registered under the name.
            return DeviceImages[deviceName];
        }
        /// <summary>
        /// adds the controller category
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
        }
        #endregion

        #region ISSupportBackup

        /// <summary>
        /// Enum that describes the form of the backup.
        /// </summary>
        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        /// <summary>
        /// Enum that describes the default form of the backup.
        /// </summary>
        public override DeviceType.BackupSelection DefaultBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        /// <summary>
        /// Gets the specific backup service for the device.
        /// </summary>
        /// <param name="device">the device</param>
        /// <param name="serviceProvider">an optional service provider</param>
        /// <param name="timeout">timeout</param>
        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
             return new BackupServiceCECCX(device);
        }

        /// <summary>
        /// Returns the specific backup file extensions for the device.
        /// </summary>
        /// <param name="device">the device</param>
        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".cpxecec_bak";
        }
        /// <summary>
        /// Returns if the device supports the backup services.
        /// </summary>
        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }
        #endregion

        #region ISSupportUpdateTimeouts
        public override UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device)
        {
            // The default is 10, 15, 60 and 300, used for a null device, the PN variants and
            // unknown types. The EP variants differ only in the last value, 250.
            UpdateTimeouts ret = new UpdateTimeouts(10, 15, 60, 300);

            if (device == null)
            {
                return ret;
            }

            // This direct cast throws for a device that is not a NetInformationVar.
            NetInformationVar netDevice = (NetInformationVar)device;
            switch (netDevice.ApplicationType)
            {
                case (uint)DeviceVariants.CPX_E_CEC_C1_PN:
                case (uint)DeviceVariants.CPX_E_CEC_M1_PN:
                    return ret;
                case (uint)DeviceVariants.CPX_E_CEC_C1_EP:
                case (uint)DeviceVariants.CPX_E_CEC_M1_EP:
                    return new UpdateTimeouts(10, 15, 60, 250);
            }
            return ret;   //standard value
        }

        /// <summary>
        /// Resturns the reboot timeout for a specific device
        /// </summary>
        public override int GetRebootTimeout(ScanInformationVar device)
        {
            UpdateTimeouts updateTimeouts = this.GetUpdateTimeouts(device);
            // The reboot timeout is the sum of the first three update timeouts, which is 10 + 15 +
            // 60 = 85 for every variant. It does not depend on the last value.
            return updateTimeouts.PreBootloaderTimeout 
                 + updateTimeouts.BootloaderTimeout 
                 + updateTimeouts.StartupTimeout;
        }

        #endregion
    }
}
