/*
 * Describes the SBR camera to the scanner. Its file upload, file download and version queries all
 * probe the device for the ConfigurationDownload command, while identification probes
 * FirmwareUpdateV3. Each query combines the probe result and the not-supported flag by the same
 * rule. Password need and display text are read from the generic device information the device
 * sent, parsed as GenericCECCDeviceInformation.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.GenericMulticast.Firmware;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceSBR : DeviceBase
    {
        public const string ID = "9F9D0A95-9C97-4b9b-8DCB-181BB1E5BEC1";

        public DeviceSBR(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "12", new Guid(ID), "SBR", scanHandler, new List<ProductInfo>
            {
                new ProductInfo(new Guid("{387B5F8D-65C0-400E-BD51-F99D6EE50FB2}"), 0x01, "8034587", "SBR", "Camerasystem", "External USB camera")
            })
        {
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            // The answer is false only when the device flags ConfigurationDownload as unsupported
            // in its current OS and the probe fails too.
            Boolean notSupportedInCurrentOSResponse;
            var success = IsCommandPossible(device, ProtocolDefinitions.Command.ConfigurationDownload,
                out notSupportedInCurrentOSResponse);
            return !notSupportedInCurrentOSResponse || success; // auf dieses aktuell unverst?ndliche Konstrukt wurde sich nach reiflicher Analyse geeinigt
        }

        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            Boolean notSupportedInCurrentOSResponse;
            // Download is gated by the same ConfigurationDownload probe as upload, not by a
            // command of its own.
            var success = IsCommandPossible(device, ProtocolDefinitions.Command.ConfigurationDownload,
                out notSupportedInCurrentOSResponse);
            return !notSupportedInCurrentOSResponse || success; // auf dieses aktuell unverst?ndliche Konstrukt wurde sich nach reiflicher Analyse geeinigt
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            Boolean notSupportedInCurrentOSResponse;
            // Version retrieval is gated by the ConfigurationDownload probe as well.
            var success = IsCommandPossible(device, ProtocolDefinitions.Command.ConfigurationDownload,
                out notSupportedInCurrentOSResponse);
            return !notSupportedInCurrentOSResponse || success; // auf dieses aktuell unverst?ndliche Konstrukt wurde sich nach reiflicher Analyse geeinigt
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            Boolean notSupportedInCurrentOSResponse;
            // Identification alone probes FirmwareUpdateV3 in this class.
            var success = IsCommandPossible(device, ProtocolDefinitions.Command.FirmwareUpdateV3,
                out notSupportedInCurrentOSResponse);
            return !notSupportedInCurrentOSResponse || success; // auf dieses aktuell unverst?ndliche Konstrukt wurde sich nach reiflicher Analyse geeinigt
        }

        public override Boolean IsPwdRequired(ScanInformationVar device)
        {
            // The cast is unchecked, so the device must be a non-null NetInformationVar or the
            // cast or property read throws; without generic information no password is reported as
            // required.
            if (((NetInformationVar) device).ContainsGenericDeviceInformation)
            {
                GenericCECCDeviceInformation genInfo = new GenericCECCDeviceInformation((((NetInformationVar)device).GenericDeviceInformation));
                return genInfo.PWDrequired;
            }
            else
                return false;
        }

        public override String GetGenericDisplayString(ScanInformationVar device, Boolean console)
        {
            NetInformationVar dev = device as NetInformationVar;

            // Empty text for non-network devices or when no generic information was sent.
            if (dev == null || !dev.ContainsGenericDeviceInformation) return String.Empty;

            GenericCECCDeviceInformation genInfo = new GenericCECCDeviceInformation(dev.GenericDeviceInformation);

            String retVal = String.Empty;
            // Rows appear only when the firmware part of the generic information is valid;
            // otherwise the result stays empty.
            if (genInfo.IsValidFirmware)
            {
                retVal = "CPU PCB:\t" + genInfo.HardwareRevision_CPU_PCB + "\r\n";
                // The IO PCB label gets two tabs where the other labels get one.
                retVal += "IO PCB:\t\t" + genInfo.HardwareRevision_IO_PCB + "\r\n";
                retVal += "FPGA version:\t" + genInfo.FPGADesignVersion + "\r\n";
                // A dirty hash gets a trailing plus: hash H with DirtyHashcode set gives "FPGA
                // hash:", a tab, "H+" and CR LF.
                retVal += "FPGA hash:\t" + genInfo.Hashcode + (genInfo.DirtyHashcode ? "+\r\n" : "\r\n");
            }

            return retVal;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "sbrf" };
        }

        public override IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // The device argument is not read; the timeout is set after construction.
            return new FtpServiceSBR(serviceProvider) { Timeout = timeout };
        }

        public override string GetDescription(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "SBR";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        protected override void AppendCategories(List<DeviceCategory> catList)
        {
            // Camera follows the base categories; this type adds no CPX or Controller entry.
            base.AppendCategories(catList);
            catList.Add(DeviceCategory.Camera);
        }
    }
}
