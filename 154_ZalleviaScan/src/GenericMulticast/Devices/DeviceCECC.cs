/*
 * Describes one scanned controller type that comes in two hardware variants, CECC and CECC_X, told
 * apart by the generic device information block a network scan result may carry. Most members call
 * GetGenericDeviceInfo, which parses that block on each call or returns null, and then branch on
 * the variant. When it returns null, product lookup and firmware handler selection treat the
 * device as CECC, while the backup, home page and display decisions treat it as not CECC_X.
 * Firmware file extensions for both variants come from _firmwareExtensions, filled once in the
 * constructor. GetProductInfo relies on the order of the product list given to the base
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.GenericUnicast.Services;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    using Command = Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions.Command;

    public class DeviceCECC : DeviceBase
    {
        /// <summary>
        /// Parsed with new Guid in the constructor, so it must stay a well-formed GUID string or
        /// construction throws a FormatException.
        /// </summary>
        public const string ID = "1bf05fd3-147a-4c7a-8505-b473eda3b7ef";

        //device with two firmware handlers
        private readonly Dictionary<GenericCECCDeviceInformation.DeviceType, string> _firmwareExtensions = new Dictionary<GenericCECCDeviceInformation.DeviceType, string>();

        /// <summary>
        /// The member values match the ApplicationType codes switched on in Image600x400, and the
        /// member names, via Enum.GetName, become the image names registered and looked up, so
        /// renaming a member changes which image is found; value 4 has no member.
        /// </summary>
        private enum Device
        {
            CECC_LK = 1,
            CECC_S,
            CECC_D,
            CECC_LKX = 5
        }

        /// <summary>
        /// The product list order matters: GetProductInfo takes the first three entries for CECC,
        /// and for CECC_X it reverses the list and takes three, which with the five entries shown
        /// yields the last two entries followed by the third one.
        /// </summary>
        public DeviceCECC(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager,
                 "5",
                 new Guid(ID),
                 "CECC",
                 scanHandler,
                 new List<ProductInfo>
                 {
                     new ProductInfo(new Guid("{B9CA266E-733C-4EA0-9B6C-F58E559F9E99}"), 1, "574418", "CECC-LK", "CECC", "CODESYS controller with IO-Link interface"),
                     new ProductInfo(new Guid("{10DEC699-8D7C-4700-9245-79E8C3FE4E60}"), 2, "574416", "CECC-S", "CECC", "CODESYS controller with RS232 interfaces"),
                     new ProductInfo(new Guid("{E91FF230-61E8-4D30-AE86-E327E1949583}"), 3, "574415", "CECC-D", "CECC", "CODESYS controller with CANopen interface"),
                     
                     new ProductInfo(new Guid("{89F702D1-DFDA-4BF9-BC16-D5F983E3889E}"), 1, "8201111", "CECC-LK", "CECC", "CODESYS controller with IO-Link interface"),
                     new ProductInfo(new Guid("{07B4FB94-BDD9-4337-8B1F-025C46F34A96}"), 2, "8201112", "CECC-S", "CECC", "CODESYS controller with RS232 interfaces"),
                 })
        {
            // CECC with CAN-Bus
            _firmwareExtensions.Add(GenericCECCDeviceInformation.DeviceType.CECC, "ceccf");

            // CECC-X with ETHERNET CAN-Bus
            _firmwareExtensions.Add(GenericCECCDeviceInformation.DeviceType.CECC_X, "ffwu");

            // Registers the embedded images under names derived from the Device enum, which
            // Image600x400 later uses as keys into DeviceImages.
            AddImages(typeof(Device), "Zallevia.Scan.GenericMulticast.EmbeddedResources");
        }

        /// <summary>
        /// Builds two warning lines, a blank line, and then the confirmation text, which gets only
        /// the file name of the firmware path, not its full path.
        /// </summary>
        public override string GetMessageBeforeFirmwareDownload(EditorSDK.Translation.TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName)
        {
            return
                translationTable.Translate("ReallyDownloadFirmwareWithWarning-1") + Environment.NewLine +
                translationTable.Translate("ReallyDownloadFirmwareWithWarning-2") + Environment.NewLine + Environment.NewLine +
                translationTable.Translate("ReallyDownloadFirmware", Path.GetFileName(rootedFirmwareFile), deviceDisplayName);
        }

        public override bool IsPlcController(ScanInformationVar device)
        {
            return true;
        }

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string GetApplication()
        {
            return "CoDeSys V3";
        }

        // Display type name in device list
        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            // Scans every product entry in list order and returns the order code of the first
            // whose identifier equals appTypeId, so for identifiers 1 and 2, which occur twice,
            // the entries listed first in the constructor win; with no match the hardware type
            // name is returned.
            foreach (var productInfo in GetProductInformations(null))
            {
                if (Convert.ToUInt32(productInfo.DeviceIdentifier) == appTypeId)
                    return productInfo.OrderCode;
            }

            return HardwareTypeName;
        }

        public override DeviceImage Image600x400(ScanInformationVar device)
        {
            // A direct cast, so a null device stays null, but a scan result of another type throws
            // InvalidCastException.
            var networkDevice = (NetInformationVar)device;

            // Kept when device is null, so a null device shows the CECC_S image.
            var imageName = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CECC_S));  // Fallback, i.e. 'CECC_S' image

            if (device != null)
            {
                switch (networkDevice.ApplicationType)
                {
                    case 0x0001: imageName = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CECC_LK)); break;
                    case 0x0002: imageName = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CECC_S)); break;
                    case 0x0003: imageName = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CECC_D)); break;
                    case 0x0005: imageName = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CECC_LKX)); break;

                    // Any application type not listed, including 4, falls back to the CECC_LKX
                    // image.
                    default:     imageName = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CECC_LKX)); break;
                }
            }
            return DeviceImages[imageName];
        }

        public override bool IsReadFilePossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            // If the device reports no capability for the command, the command is assumed
            // possible; only a defined capability can make this return false. The test mode and
            // identification checks below use the same rule.
            var isCommandPossible = IsCommandPossible(device, Command.GetVersions, out var isCapabilityDefined);
            return !isCapabilityDefined || isCommandPossible;
        }

        public override bool IsTestModePossible(ScanInformationVar device)
        {
            var isCommandPossible = IsCommandPossible(device, Command.TestMode, out var isCapabilityDefined);
            return !isCapabilityDefined || isCommandPossible;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            var isCommandPossible = IsCommandPossible(device, Command.Identification, out var isCapabilityDefined);
            return !isCapabilityDefined || isCommandPossible;
        }

        public override bool IsPwdRequired(ScanInformationVar device)
        {
            // The direct casts throw for a scan result that is not a NetInformationVar; a device
            // without generic information is taken as needing no password.
            if (((NetInformationVar)device).ContainsGenericDeviceInformation)
            {
                var genericDeviceInfo = new GenericCECCDeviceInformation(((NetInformationVar)device).GenericDeviceInformation);

                return genericDeviceInfo.PWDrequired;
            }

            return false;
        }

        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            // FTP alike
            return true;
        }

        public override bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // Creates a new service on each call with the given timeout; the device and its
            // variant are not consulted.
            return new FtpServiceCECC(serviceProvider) { Timeout = timeout };
        }

        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            var isEtherNetCanBusDevice = (genericDeviceInfo != null) && (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC_X);

            // CECC_X gets a backup service built from the device itself, with no timeout passed,
            // while every other case, including missing generic information, gets the service
            // built from the provider with the timeout set.
            return isEtherNetCanBusDevice ? (IBackupService)new BackupServiceCECCX(device) : new BackupServiceCECC(serviceProvider) { Timeout = timeout };
        }

        // 'Boot project' download service supported?
        public override bool IsBootProjectDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        // return 'Boot project' download service
        public override IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return new BootFileDownloadServiceCECC(serviceProvider, timeout);
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            // Without generic information no text is shown at all, not even the state line.
            var genericDeviceInfo = GetGenericDeviceInfo(device);

            if (genericDeviceInfo == null)
                return string.Empty;

            var retVal = string.Empty;

            // The hardware and FPGA lines appear only when the firmware is reported valid, so
            // retVal can still be empty when the function returns.
            if (genericDeviceInfo.IsValidFirmware)
            {
                retVal  = "CPU PCB:\t" + genericDeviceInfo.HardwareRevision_CPU_PCB + "\r\n";
                retVal += "IO PCB:\t\t" + genericDeviceInfo.HardwareRevision_IO_PCB + "\r\n";
                retVal += "FPGA version:\t" + genericDeviceInfo.FPGADesignVersion + "\r\n";
                // A "+" after the hash marks DirtyHashcode, e.g. a dirty hash shows as the hash
                // value followed by "+".
                retVal += "FPGA hash:\t" + genericDeviceInfo.Hashcode + (genericDeviceInfo.DirtyHashcode ? "+\r\n" : "\r\n");
            }

            var isEtherNetCanBusDevice = (genericDeviceInfo != null) && (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC_X);
            // Only CECC_X devices get the state line; other variants return just the hardware
            // block.
            if (!isEtherNetCanBusDevice)
                return retVal;

            retVal += "\r\nState:\t\t";
            // A state not listed here leaves the "State:" label with no value, followed only by
            // the line break.
            switch (device.State)
            {
                case ScanInformationVar.OperationState.Operational:
                    retVal += "Operational"; break;
                case ScanInformationVar.OperationState.FwUpdate:
                    retVal += "Firmware Update"; break;
                case ScanInformationVar.OperationState.Starting:
                    retVal += "Starting"; break;
                case ScanInformationVar.OperationState.Testmode:
                    retVal += "Testmode"; break;
                case ScanInformationVar.OperationState.Reboot:
                    retVal += "Reboot"; break;
                case ScanInformationVar.OperationState.Error:
                    retVal += "Error"; break;
                case ScanInformationVar.OperationState.BackupRestore:
                    retVal += "Backup/Restore"; break;
                case ScanInformationVar.OperationState.Changing:
                    retVal += "Changing"; break;
            }
            retVal += "\r\n";
            return retVal;
        }

        /// <summary>
        /// Returns null for any scan result that is not a NetInformationVar or carries no generic
        /// information; otherwise it parses a new GenericCECCDeviceInformation on every call, so
        /// callers that call it several times parse the block again each time.
        /// </summary>
        GenericCECCDeviceInformation GetGenericDeviceInfo(ScanInformationVar device)
        {
            var netDevice = device as NetInformationVar;

            if (netDevice == null || !netDevice.ContainsGenericDeviceInformation)
                return null;

            return new GenericCECCDeviceInformation(netDevice.GenericDeviceInformation);
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            // Only CECC_X devices offer the home page; missing generic information gives false.
            return (genericDeviceInfo != null) && (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC_X);
        }

        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            var isEtherNetCanBusDevice = (genericDeviceInfo != null) && (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC_X);
            // CECC_X backups cover only the configuration file and files; every other case also
            // includes the boot application and name and IP settings.
            return isEtherNetCanBusDevice ? DeviceType.BackupSelection.ConfigFile | DeviceType.BackupSelection.Files : DeviceType.BackupSelection.BootApp | DeviceType.BackupSelection.ConfigFile | DeviceType.BackupSelection.NameAndIP | DeviceType.BackupSelection.Files;
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            var isEtherNetCanBusDevice = (genericDeviceInfo != null) && (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC_X);
            // The extension follows the same CECC_X test as the backup service, so a backup is
            // named for the service that wrote it.
            return isEtherNetCanBusDevice ? ".ceccz_bak" : ".cecc_bak";
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);

            // get specific file extension if generic device information is available
            if (genericDeviceInfo != null)
            {
                // With generic information exactly one extension is returned, "ceccf" for CECC and
                // "ffwu" for any other device type; without it, callers get both.
                return genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC ? new List<string> {_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC]} : new List<string> {_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC_X]};
            }

            // return all file extensions
            return new List<string>(_firmwareExtensions.Values);
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // For network devices with no matching product entry this returns "????" instead of
            // deferring to the base implementation; other scan results always use the base.
            if (device is NetInformationVar)
            {
                var info = GetProductInfo(device);
                if (info == null)
                    return "????";  // return a fallback value, if ProductInfo is unknown

                return info.PartNumber;
            }

            return base.GetPartNumber(device);
        }

        /// <summary>
        /// Narrows the product list to the entries for the variant, then returns the first entry
        /// whose identifier matches the device, or null. For example, a CECC reporting
        /// ApplicationType 3 matches the third entry.
        /// </summary>
        protected override ProductInfo GetProductInfo(ScanInformationVar device)
        {
            var netDevice = device as NetInformationVar;

            if (netDevice == null)
                return null;

            List<ProductInfo> productInformations;
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            if ((genericDeviceInfo == null) || (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC))
            {
                // return ProductInfo entries from CAN-Bus
                productInformations = GetProductInformations(device).Take(3).ToList();
            }
            else
            {
                // ETHERNET CAN-Bus device: take the last entries of the list
                var temp = GetProductInformations(device).ToList();
                // Reversing before Take(3) selects entries from the end of the list, so the CECC_X
                // entries must stay at the end of the constructor's list.
                temp.Reverse();
                productInformations = temp.Take(3).ToList();
            }

            foreach (var productInfo in productInformations)
            {
                // Each entry is checked against ApplicationType and then against
                // ApplicationTypeBasedOnTheNetInformation, so an earlier entry matching only the
                // second value wins over a later entry matching the first.
                if (productInfo.DeviceIdentifier == netDevice.ApplicationType)
                    return productInfo;

                if (productInfo.DeviceIdentifier == netDevice.ApplicationTypeBasedOnTheNetInformation)
                    return productInfo;
            }

            return null;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CECC";
        }

        public override string GetDescription(ScanInformationVar device)
        {
            var netInfoVar = device as NetInformationVar;

            if (netInfoVar != null)
            {
                // Only application types 1, 2, 3 and 5 get a fixed description; any other value,
                // and any non-network scan result, uses the base description.
                switch (netInfoVar.ApplicationType)
                {
                    case 0x01: return "Zallevia CODESYS Embedded Controller Compact, IO-Link";
                    case 0x02: return "Zallevia CODESYS Embedded Controller Compact, Serial";
                    case 0x03: return "Zallevia CODESYS Embedded Controller Compact, Digital";
                    case 0x05: return "Zallevia CODESYS Embedded Controller Compact, 3-port";
                }
            }
            return base.GetDescription(device);
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override int GetRebootTimeout(ScanInformationVar device)
        {
            return 120;
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            base.AppendCategories(catList);
            // The base categories come first, and Controller is appended after them.
            catList.Add(DeviceCategory.Controller);
        }

        /// <summary>
        /// Return the correct firmware handler for this device
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            IFirmwareHandler firmwareHandler;

            // Missing generic information selects the multicast handler with the CECC extension;
            // only a non-CECC device type switches to the unicast handler with the CECC_X
            // extension.
            if ((genericDeviceInfo == null) || (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC))
            {
                firmwareHandler = new FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC]);
            }
            else
            {
                // ETHERNET CAN-Bus device
                firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC_X]);
            }

            // This overload attaches the full property set, which needs the service provider and
            // late-binding path.
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Return the correct firmware handler for this device without a service provider
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            var genericDeviceInfo = GetGenericDeviceInfo(device);
            IFirmwareHandler firmwareHandler;

            if ((genericDeviceInfo == null) || (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC))
            {
                firmwareHandler = new FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC]);
            }
            else
            {
                // ETHERNET CAN-Bus device
                firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC_X]);
            }

            // Without a service provider only the base properties are attached.
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Return a default firmware handler for this device (multicast)
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // Always the CECC multicast handler, with base properties attached for a null device.
            IFirmwareHandler retVal = new FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC]);
            AttachBaseFirmwareHandlerProperties(retVal, null);

            return retVal;
        }

        /// <summary>
        /// Return all firmware handlers for this device or return the correct firmware handler for this device
        /// </summary>
        public override IList<IFirmwareHandler> CreateFirmwareHandlers(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // Both handlers are built and given their properties before the device is inspected,
            // so each call sets up both even when only one is returned.
            var list = new List<IFirmwareHandler>();

            var multicastFirmwareHandler = new FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC]);
            AttachFirmwareHandlerProperties(multicastFirmwareHandler, serviceProvider, lateBindingPath, device);

            // ETHERNET CAN-Bus device
            var unicastFirmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[GenericCECCDeviceInformation.DeviceType.CECC_X]);
            AttachFirmwareHandlerProperties(unicastFirmwareHandler, serviceProvider, lateBindingPath, device);

            // With no device both handlers are offered, unicast first; with a device the choice
            // matches CreateFirmwareHandler, so the list holds exactly one handler.
            if (device == null)
            {
                list.Add(unicastFirmwareHandler);
                list.Add(multicastFirmwareHandler);
            }
            else
            {
                var genericDeviceInfo = GetGenericDeviceInfo(device);
                if ((genericDeviceInfo == null) || (genericDeviceInfo.Device == GenericCECCDeviceInformation.DeviceType.CECC))
                {
                    list.Add(multicastFirmwareHandler);
                }
                else
                {
                    // ETHERNET CAN-Bus device
                    list.Add(unicastFirmwareHandler);
                }
            }

            return list;
        }
    }
}
