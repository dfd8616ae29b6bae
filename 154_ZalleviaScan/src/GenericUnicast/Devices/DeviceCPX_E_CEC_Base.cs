/*
 * Models the CPX-E-CEC controller family, whose members all share hardware type id "18" and one
 * GUID, and hands a scanned device to the variant that matches it. The public constructor builds a
 * PN and an EP variant and keeps them in a private list. The variants go through the protected
 * constructor with their own product lists, so their variant lists stay empty and each stands only
 * for itself. GetDeviceTypeVariant asks each variant's IsDevice in order and falls back to this
 * instance. The remaining members fix the family's capabilities: the controller category,
 * component backups through BackupServiceCECCX, "ffwu" firmware files, and a reboot timeout summed
 * from the update timeouts.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.GenericUnicast.Services;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Services;
using System;
using System.IO;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    using Command = Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions.Command;

    /// <summary>
    /// Derives from DeviceCPX rather than DeviceBase and inherits its categories, to which
    /// AppendCategories adds Controller.
    /// </summary>
    public class DeviceCPX_E_CEC_Base : DeviceCPX
    {
        public const string ID = "D4B596B6-2D61-4B93-8119-9D2B9E7EFA7B";
        private const string UniqueDeviceId = "18";
        protected const string HARDWARE_TYPE_NAME = "CPX-E-CEC";

        /// <summary>
        /// Filled only by the public constructor. Instances built through the protected
        /// constructor, such as the PN and EP variants, leave it empty.
        /// </summary>
        private readonly List<DeviceCPX_E_CEC_Base> _deviceTypeVariants = new List<DeviceCPX_E_CEC_Base>();

        public DeviceCPX_E_CEC_Base(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, UniqueDeviceId, new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>())
 
        {
            // Variants are built here and not in the protected constructor. Since the variants are
            // subclasses that call the protected constructor, building them there would make every
            // variant create variants of its own without end.
            InitializeVariants(scanHandler, commandManager);
        }

        protected DeviceCPX_E_CEC_Base(IScanHandler scanHandler, ICommandManager commandManager, Guid id, string hardwareTypeName, List<ProductInfo> productInfos)
            : base(commandManager, UniqueDeviceId, id, hardwareTypeName, scanHandler, productInfos)
        {
        }

        /// <summary>
        /// The order sets the priority in GetDeviceTypeVariant: the PN variant is tested before the
        /// EP variant.
        /// </summary>
        private void InitializeVariants(IScanHandler scanHandler, ICommandManager commandManager)
        {
               _deviceTypeVariants.Add(new DeviceCPX_E_CEC_PN(scanHandler, commandManager));
               _deviceTypeVariants.Add(new DeviceCPX_E_CEC_EP(scanHandler, commandManager));
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
        }

        /// <summary>
        /// Returns only this instance if the list is empty, which happens for instances made through the
        /// protected constructor; it returns a copy so callers cannot change the internal list.
        /// </summary>
        public override List<IDeviceType> GetDeviceTypeVariants()
        {
            if (_deviceTypeVariants.Count == 0) return new List<IDeviceType> { this };
            return new List<IDeviceType>(_deviceTypeVariants);
        }

        /// <summary>
        /// A variant's IsDevice succeeds only when the hardware type id matches and GetProductInfo
        /// finds an entry in its own list. For example, a device with application type 4 is
        /// declined by the PN variant and matched by the EP variant. A device no variant accepts
        /// gets this base instance.
        /// </summary>
        public override IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
        {
            foreach (IDeviceType it in GetDeviceTypeVariants())
            {
                if (it.IsDevice(device))
                    return it;
            }
            return this;
        }

        public override bool IsPlcController(ScanInformationVar device)
        {
            return true;
        }

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFMTConfigurable(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Builds the message from three translated parts: two warning lines, a blank line, then
        /// the confirmation text. The confirmation gets the firmware file name, with its path
        /// removed by Path.GetFileName, and the device display name.
        /// </summary>
        public override string GetMessageBeforeFirmwareDownload(TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName)
        {
            return translationTable.Translate("ReallyDownloadFirmwareWithWarning-1") + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmwareWithWarning-2") + Environment.NewLine + Environment.NewLine +
                   translationTable.Translate("ReallyDownloadFirmware", Path.GetFileName(rootedFirmwareFile), deviceDisplayName);
        }


        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "ffwu" };
        }

        /// <summary>
        /// Returns true whenever IsCommandPossible sets its out value to false. Only when that out
        /// value is true does the method's return value decide.
        /// </summary>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool retVal;
            bool ret = IsCommandPossible(device, Command.GetVersions, out retVal);
            return retVal == false || ret;
        }

        /// <summary>
        /// Applies the same rule as IsGetVersionsPossible, for the Identify command.
        /// </summary>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool retVal;
            bool ret = IsCommandPossible(device, Command.Identify, out retVal);
            return retVal == false || ret;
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

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Only a NetInformationVar is looked up in the product entries. Any other device, and a
        /// device for which no entry is found, gets the base description.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            Zallevia.Scan.GenericMulticast.NetInformationVar devInfo = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (devInfo != null)
            {
               var productInfo = GetProductInfo(device);
               return productInfo == null ? base.GetDescription(device) : productInfo.Description;
            }
            else
                return base.GetDescription(device);
        }

        /// <summary>
        /// Returns HardwareTypeName for every appTypeId. The PN and EP variants override this with
        /// names built from their enum members.
        /// </summary>
        public override String GetDeviceTypeName(UInt32 appTypeId)
        {
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(UInt32 appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }
  
        /// <summary>
        /// Follows the same pattern as GetDescription but returns the entry's part number.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            Zallevia.Scan.GenericMulticast.NetInformationVar devInfo = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (devInfo != null)
            {
                var productInfo = GetProductInfo(device);
                return productInfo == null ? base.GetPartNumber(device) : productInfo.PartNumber;
            }
            else
                return base.GetPartNumber(device);
        }


        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        public override DeviceType.BackupSelection DefaultBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.Components;
        }

        /// <summary>
        /// Creates a new BackupServiceCECCX on every call, bound to the given device.
        /// </summary>
        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new BackupServiceCECCX(device);
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".cpxecec_bak";
        }

        /// <summary>
        /// Adds the pre-bootloader, bootloader and startup timeouts from GetUpdateTimeouts. Because
        /// a variant can override GetUpdateTimeouts, doing so also changes this total.
        /// </summary>
        public override int GetRebootTimeout(ScanInformationVar device)
        {
            UpdateTimeouts utimeouts = GetUpdateTimeouts(device);
            return utimeouts.PreBootloaderTimeout + utimeouts.BootloaderTimeout + utimeouts.StartupTimeout;
        }

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
        }
    }


}
