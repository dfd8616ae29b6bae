/*
 * Describes the CDPX front-end display family to the scanner. It registers four product variants
 * with the base class and answers the capability queries, most of them with a fixed true or false.
 * It also builds the firmware, backup, FTP and boot-project services for a found device. The part
 * number and description depend on the device's ApplicationType, which is matched against the same
 * ids that the product list registers. The three CreateFirmwareHandler overloads all build a
 * handler for the single extension GetFirmwareFileExtensions returns; they differ only in which
 * base helper attaches the handler's properties.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.GenericMulticast.Firmware.CDPX;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;
using Zallevia.Scan.Protocol.Multicast.Packet;
using FirmwareHandler = Zallevia.Scan.GenericMulticast.Firmware.CDPX.FirmwareHandler;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCDPX : DeviceBase
    {
        /// <summary>
        /// Device identifier: CPDX device
        /// </summary>
        public const string ID = "{AC4AC404-228D-493d-909F-38F63C138E14}";

        /// <summary>
        /// Lists CDPX variants
        /// </summary>
        private enum Device
        {
            /// <summary>
            /// Each value equals an application type id registered in the constructor's product
            /// list; GetDescription casts them to ushort to switch on
            /// NetInformationVar.ApplicationType.
            /// </summary>
            AW4 = 0x04,
            AW7 = 0x07,
            AW13 = 0x0D,
            AS10 = 0x0A,
        }

        /// <summary>
        /// Controller and HMI are added after whatever the base class appends, so the base entries
        /// come first in the list.
        /// </summary>
        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Controller);
            catList.Add(DeviceCategory.HMI);
        }

        /// <summary>
        /// The "7" is the hardware type id handed to DeviceBase; each ProductInfo pairs a product
        /// GUID and an application type id with its catalogue strings, which GetProductInfo later
        /// draws on.
        /// </summary>
        public DeviceCDPX(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "7", new Guid(ID), "CDPX", scanHandler, new List<ProductInfo>
            {
                new ProductInfo(new Guid("{45903FDB-4F25-4A99-AD58-68063200E9FE}"), 0x04, "574410", "CDPX-X-A-W-4", "CDPX", "Front end display (4,3 inch)"), 
		        new ProductInfo(new Guid("{DBF100B9-2FDB-4901-BC99-694C8265854E}"), 0x07, "574411", "CDPX-X-A-W-7", "CDPX", "Front end display (7 inch)"),
		        new ProductInfo(new Guid("{F623FE45-9157-442F-B9B6-1371C0D95C63}"), 0x0D, "574413", "CDPX-X-A-W-13", "CDPX", "Front end display (13,3 inch)"), 
		        new ProductInfo(new Guid("{059AE96D-455D-4943-831A-B7F2251AFD8C}"), 0x0A, "574412", "CDPX-X-A-S-10", "CDPX", "Front end display (10,4 inch)")})
        {
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, String lateBindingPath, ScanInformationVar device)
        {
            // GetFirmwareFileExtensions ignores its argument and always returns the one-element
            // list holding "cdpxf", so index 0 always exists; this overload also passes the editor
            // services and late-binding path on to the handler.
            var firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            // Same extension as the other overloads, but only the base properties for the device
            // are attached, without editor services.
            var firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // No device is known here, so null goes both to GetFirmwareFileExtensions, which does
            // not read it, and to the property helper.
            var firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        public override Boolean SupportsInternetUpdate
        {
            get
            {
                return true;
            }
        }

        public override bool IsConnectionNecessaryForFirmwareDownload
        {
            get
            { 
                return true; 
            }
        }

        public override Boolean IsIdentificationPossible(ScanInformationVar device)
        {
            Boolean notSupportedInCurrentOSResponse;
            // The result is false only when the device flagged FirmwareUpdateV3 as unsupported in
            // its current OS and the probe also failed; a device that never raised the flag counts
            // as identifiable even if the probe failed.
            var success = IsCommandPossible(device, ProtocolDefinitions.Command.FirmwareUpdateV3,
                out notSupportedInCurrentOSResponse);

            // auf dieses aktuell unverst?ndliche Konstrukt wurde sich nach reiflicher Analyse geeinigt
            return !notSupportedInCurrentOSResponse || success;
        }

        public override Boolean IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override Boolean IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsRecoveryPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsBootProjectDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsFileUploadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsFileDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsPlcController(ScanInformationVar device)
        {
            return true;
        }

        public override String GetGenericDisplayString(ScanInformationVar device, Boolean console)
        {
            // A single space is returned rather than an empty string, and the device is not read.
            return " ";
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            // The backup extension carries its leading dot, while the firmware extension below
            // does not.
            return ".cdpx_bak";
        }

        public override List<String> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "cdpxf" };
        }

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
        }

        public override String GetPartNumber(ScanInformationVar device)
        {
            // Only network devices are looked up in the product list; a NetInformationVar without
            // a matching entry yields the placeholder "????" instead of the base part number,
            // while any other device goes to the base implementation.
            NetInformationVar netInfo = device as NetInformationVar;
            if (netInfo != null)
            {
                var productInfo = GetProductInfo(device);
                if (productInfo == null) return "????";
                return productInfo.PartNumber;
            }
            return base.GetPartNumber(device);
        }

        public override String GetProductFamilyName(ScanInformationVar device)
        {
            return "CDPX";
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // A non-NetInformationVar or an unknown application type falls
            // back to the base description.
            var netInfo = device as NetInformationVar;
            if (netInfo != null)
            {
                // Example: an ApplicationType of 0x0A matches Device.AS10 and returns the
                // CDPX-X-A-S-10 text, although AS10 is declared after AW13 in the enum.
                switch (netInfo.ApplicationType)
                {
                    case (ushort)Device.AW4:
                        return "Control device CDPX-X-A-W-4";
                    case (ushort)Device.AW7:
                        return "Control device CDPX-X-A-W-7";
                    case (ushort)Device.AS10:
                        return "Control device CDPX-X-A-S-10";
                    case (ushort)Device.AW13:
                        return "Control device CDPX-X-A-W-13";
                }
            }
            return base.GetDescription(device);
        }

        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            // Only the BootApp flag is set, unlike device types that combine several
            // BackupSelection flags.
            return DeviceType.BackupSelection.BootApp;
        }

        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // The device must not be null because its Subnetmask is read here; the timeout is set
            // on the new service after construction.
            return new BackupServiceCDPX(serviceProvider, device.Subnetmask) { Timeout = timeout };
        }

        /// <summary>
        /// File up- and download (IsFileUploadPossible/IsFileDownloadPossible) go over the device's own FTP server, with the
        /// plain FTP service the boot project download of this device type uses too (FtpServiceCDPX is not built).
        /// </summary>
        public override IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // The device argument is not read; only the editor services and the timeout configure
            // the service.
            return new FtpFileServiceBase(serviceProvider) { Timeout = timeout };
        }

        public override IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider,
            uint timeout)
        {
            // Unlike BackupService, the timeout goes into the constructor together with the
            // device's subnet mask, so the device must not be null here either.
            return new BootFileDownloadServiceCDPX(serviceProvider, timeout, device.Subnetmask);
        }

        public override string GetApplication()
        {
            return "Designer Studio, CoDeSys V3";
        }
    }
}
