/*
 * Describes a family of three controller products built on DeviceCPX, most of whose capabilities
 * are fixed answers that do not depend on the scanned device. The device's ApplicationType, cast
 * to the private Device enum, selects the description and identcode, and any other value falls
 * back to the base class. Generic device information is read only for the display string, which
 * reports the CBUS revision counts. Backup, FTP and boot-project services are created fresh on
 * each call with the caller's timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Scan.Services;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;

namespace Zallevia.Scan.GenericMulticast.Devices
{
	using Command = Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions.Command;

	public class DeviceCPX_CEC : DeviceCPX
	{
		/// <summary>
		/// The values 1 to 3 match the product identifiers in the constructor's list;
		/// GetDescription and GetIdentcode cast ApplicationType to this enum, so values outside it
		/// reach the base class.
		/// </summary>
		private enum Device
		{
			CEC_C1 = 1,
			CEC_M1,
			CEC
		}

		/// <summary>
		/// Parsed with new Guid in the constructor, so it must remain a well-formed GUID string.
		/// </summary>
		public const string ID = "2fb9a80b-7b38-4ee7-8a01-5879232c3f2e";

		public override bool SupportsInternetUpdate
		{
		    get { return true; }
		}

        public override string ToString()
        {
            return "CPX-CEC";
        }

		/// <summary>
		/// No images are registered here, unlike DeviceCECC, and the three product entries have
		/// distinct identifiers, so each application type matches at most one entry.
		/// </summary>
		public DeviceCPX_CEC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager,
                   "2",
                   new Guid(ID),
                   "CPX-CEC", 
                   scanHandler,
                   new List<ProductInfo>
                   {
                       new ProductInfo(new Guid("{B52D24C4-A6E9-4FE3-88E5-11876E4D552F}"), 1, "567347", "CPX-CEC-C1", "CPX", "CODESYS embedded controller CPX-CEC-C1 with CANopen interface for CPX"),
                       new ProductInfo(new Guid("{EB8B9658-CA02-4B3C-B384-4CB39809D077}"), 2, "567348", "CPX-CEC-M1", "CPX", "CODESYS SoftMotion embedded controller CPX-CEC-M1 for CPX"),
                       new ProductInfo(new Guid("{72507BA0-806C-444C-905F-434DF7943A4B}"), 3, "567346", "CPX-CEC", "CPX", "CODESYS embedded controller CPX-CEC with RS232 interface for CPX"),
                   })
		{
		}

		/// <summary>
		/// The warning lines are followed by a blank line and a confirmation that shows only the
		/// firmware file name.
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

		public override bool IsPhysicalDevice(ScanInformationVar device)
		{
			return true;
		}

		public override bool IsRebootPossible(ScanInformationVar device)
		{
			return true;
		}

		public override bool IsTestModePossible(ScanInformationVar device)
		{
			return true;
		}

		public override string GetApplication()
		{
			return "CoDeSys V2.3";
		}

		public override bool IsIdentificationPossible(ScanInformationVar device)
		{
		    // A device with no capability defined for identification is assumed to support it;
		    // otherwise the reported capability decides.
		    var isCommandPossible = IsCommandPossible(device, Command.Identification, out var isCapabilityDefined);
            return !(isCapabilityDefined) || isCommandPossible;
		}

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
	        return true;
	    }

		public override bool IsBootProjectDownloadPossible(ScanInformationVar device)
		{
			return true;
		}

		public override IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
		{
			return new BootFileDownloadServiceCEC(serviceProvider, timeout);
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
            return new FtpServiceCEC(serviceProvider) { Timeout = timeout };
		}

        public override IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            // Every device of this type gets the same backup service, created on each call with
            // the given timeout.
            return new BackupServiceCEC(serviceProvider) { Timeout = timeout };
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            // Unlike DeviceCECC, the selection includes RemData, and it never varies by device.
            return DeviceType.BackupSelection.RemData | DeviceType.BackupSelection.BootApp | DeviceType.BackupSelection.ConfigFile | DeviceType.BackupSelection.Files;
        }

        /// <summary>
        /// Fixed for all three products.
        /// </summary>
        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".cec_bak";
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            var retVal = string.Empty;

            var device2 = device as NetInformationVar;
            if (device2 == null || !device2.ContainsGenericDeviceInformation)
                return string.Empty;

            // Without generic information the display string is empty.
            var genericDeviceInfo = new GenericCECandCMXXDeviceInformation(device2.GenericDeviceInformation);
	        if (genericDeviceInfo.IsValid)
                retVal = "CBUS-Rev.:\t" + (genericDeviceInfo.HardwareCBUSRevisionCount > genericDeviceInfo.SoftwareCBUSRevisionCount ? Convert.ToString(genericDeviceInfo.HardwareCBUSRevisionCount) : Convert.ToString(genericDeviceInfo.SoftwareCBUSRevisionCount)) + " (HW:" + Convert.ToString(genericDeviceInfo.HardwareCBUSRevisionCount) + ", SW:" + Convert.ToString(genericDeviceInfo.SoftwareCBUSRevisionCount) + ")\r\n";

	        return retVal;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
	        return true;
	    }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
	        // One extension for every product and device, with no variant check.
	        return new List<string> {"cecf"};
	    }

		public override string GetDescription(ScanInformationVar device)
		{
			var netInfoVar = device as NetInformationVar;

			if (netInfoVar != null)
			{
			    switch ((Device)netInfoVar.ApplicationType)
			    {
			        case Device.CEC_C1:
			            return "CODESYS Embedded Controller - CANopen";

			        case Device.CEC_M1:
			            return "CODESYS Embedded Controller - SoftMotion";

			        case Device.CEC:
			            return "CODESYS Embedded Controller - Serial interface";
			    }
			}
            return base.GetDescription(device);
		}

		public override string GetProductFamilyName(ScanInformationVar device)
		{
			return "CPX";
		}

        public override string GetPartNumber(ScanInformationVar device)
		{
			var networkDevice = device as NetInformationVar;

			if (networkDevice != null)
			{
                // When no product entry matches, the base part number is returned rather than a
                // fixed placeholder.
                var info = GetProductInfo(device);
                if (info == null)
                    return base.GetPartNumber(device);

                return info.PartNumber;			    
			}

            return base.GetPartNumber(device);      
		}

        public override string GetIdentcode(ScanInformationVar device)
		{
			var netInfoVar = device as NetInformationVar;

			if (netInfoVar != null)
			{
			    // Identcodes follow the enum members, not the product list order: application type
			    // 3 gives "T06".
			    switch ((Device)netInfoVar.ApplicationType)
			    {
			        case Device.CEC_C1:
			            return "T07";

			        case Device.CEC_M1:
			            return "T08";

			        case Device.CEC:
			            return "T06";
			    }
			}

            return base.GetIdentcode(device);
		}

		public override bool IsFMTConfigurable(ScanInformationVar device)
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
            // Controller is appended after the base categories.
            catList.Add(DeviceCategory.Controller);
        }
	}
}
