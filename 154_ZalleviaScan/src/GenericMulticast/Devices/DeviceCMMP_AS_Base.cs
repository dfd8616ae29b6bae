/*
 * Describes a drive device type whose capabilities are mostly fixed answers. Recovery, firmware
 * download, Telnet and backup are reported as unavailable, and a reboot is required after setting
 * the IP address. Test mode and identification are decided per device by asking IsCommandPossible
 * about a specific protocol command. Part numbers of network-scanned devices come from
 * GetProductInfo. The device is filed under the electric drive category in addition to the base
 * categories.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.GenericMulticast.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMP_AS_Base : DeviceBase
    {
        /// <summary>
        /// Passes every argument straight to DeviceBase, so the caller supplies the hardware type
        /// id, Guid, name and product list, unlike the CMMT classes that fix their own.
        /// </summary>
        public DeviceCMMP_AS_Base(ICommandManager commandManager, string hardwareTypeId, System.Guid guid, string hardwareTypeName, IScanHandler scanHandler, List<ProductInfo> productInfo)
          : base(commandManager, hardwareTypeId, guid, hardwareTypeName, scanHandler, productInfo)
        {

        }

        #region overridden with changes            
        public override string GetApplication()
        {
            return "TORNETOR";
        }

        public override bool IsRecoveryPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsTestModePossible(ScanInformationVar device)
        {
            bool isPossible;
            // Test mode is reported only when both the returned value and the out flag are true;
            // either one being false makes the answer false.
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_TEST_MODE, out isPossible);
            return isPossible && deviceType;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_READ_APP_TYPE, out isPossible);
            // When the out flag is false the device is treated as identifiable; only when it is
            // true does the returned value decide.
            if (!isPossible)
                return true;
            return deviceType;
        }
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }
        public override bool IsConnectionNecessaryForFirmwareDownload
        {
            get
            {
                return true;
            }
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return false;
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".cmmpas_bak";
        }

        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new BackupServiceCMMP_AS(serviceProvider);
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Only network-scanned devices use the product lookup. When no entry matches, the
            // fixed text "????" is shown in place of a part number, and any other
            // ScanInformationVar falls through to the base implementation.
            var nDevice = device as NetInformationVar;
            if (nDevice != null)
            {
                var info = GetProductInfo(device);
                if (info == null)
                    return "????";
                return info.PartNumber;
            }

            return base.GetPartNumber(device);
        }

        #endregion

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            // Base categories are added first, so ElectricDrive ends up after them in the list.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.ElectricDrive);
        }
    }
}
