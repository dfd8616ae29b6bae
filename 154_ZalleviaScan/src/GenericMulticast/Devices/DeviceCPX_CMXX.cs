/*
 * Describes a single-product device type built on DeviceCPX, so its description and part number
 * are read from the first product entry instead of being matched against the scanned device.
 * Password, home page and reboot settings are fixed answers. The display string parses the generic
 * device information and reports the CBUS revision counts.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericMulticast.Firmware;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;
using Zallevia.Common;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCPX_CMXX : DeviceCPX
    {
        public const string ID = "8b151ed4-3d86-46a9-8e08-b9d26e6655cd";

        public override bool SupportsInternetUpdate
        {
            get { return true; }
        }

        /// <summary>
        /// The list holds one entry, and GetDescription and GetPartNumber read index 0 directly, so
        /// that entry must stay first.
        /// </summary>
        public DeviceCPX_CMXX(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager,
                 "1",
                 new Guid(ID),
                 "CPX-CMXX", 
                 scanHandler,
                 new List<ProductInfo>
                 {
                     new ProductInfo(new Guid("{B6146119-F57A-40A5-B294-4EBECD5A0F2C}"), 1, "555667", "CPX-CMXX", "CPX", "Multi-axis interface for control of electrical axes over CAN"),
                 })
        {
        }

        public override string GetApplication()
        {
            return "TORNETOR";
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsPwdRequired(ScanInformationVar device)
        {
            // A password is reported as required for every device of this type, with no check of
            // the device.
            return true;
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            var retVal = string.Empty;

            var device2 = device as NetInformationVar;
            if (device2 == null || !device2.ContainsGenericDeviceInformation)
                return string.Empty;

            var genericDeviceInfo = new GenericCECandCMXXDeviceInformation(device2.GenericDeviceInformation);
            // Shows the larger of the hardware and software CBUS revision counts, then both; for
            // example HW 4 and SW 2 give "CBUS-Rev.:\t4 (HW:4, SW:2)". Nothing is shown when the
            // parsed information is not valid.
            if (genericDeviceInfo.IsValid)
                retVal = "CBUS-Rev.:\t" + (genericDeviceInfo.HardwareCBUSRevisionCount > genericDeviceInfo.SoftwareCBUSRevisionCount ? Convert.ToString(genericDeviceInfo.HardwareCBUSRevisionCount) : Convert.ToString(genericDeviceInfo.SoftwareCBUSRevisionCount)) + " (HW:" + Convert.ToString(genericDeviceInfo.HardwareCBUSRevisionCount) + ", SW:" + Convert.ToString(genericDeviceInfo.SoftwareCBUSRevisionCount) + ")\r\n";

            return retVal;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // One fixed extension for every device.
            return new List<string> { "cmxxf" };
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // Reads the first entry GetProductInformations returns, without comparing it to the
            // device's application type; an empty list would throw ArgumentOutOfRangeException.
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // Uses the same first entry as GetDescription, so both always describe the same
            // product.
            return GetProductInformations(device)[0].PartNumber;
        }

        public override string GetIdentcode(ScanInformationVar device)
        {
            // Fixed identcode for every device of this type.
            return "T30";
        }
    }
}
