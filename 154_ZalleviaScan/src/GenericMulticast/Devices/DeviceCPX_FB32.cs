/*
 * Describes the CPX-FB32 fieldbus node to the generic multicast scan with fixed answers for
 * description, family, part number and identcode, whatever device is passed. The node is reserved,
 * needs a reboot after IP address setting and allows no firmware download.
 */
using System;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    /// <summary>
    /// Class represents CPX-FB32.
    /// </summary>
    public class DeviceCPX_FB32 : DeviceCPX_FBxx
    {
		/// <summary>
		/// Device id of CPX-FB32.
		/// </summary>
        public const string ID = "{49FE154A-9C28-4b54-A873-A2052B7DB46F}";

        /// <summary>
        /// Passes "3", the type Guid parsed from ID, the display name and an empty product list on
        /// to DeviceCPX_FBxx.
        /// </summary>
        public DeviceCPX_FB32(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "3", new Guid(ID),"CPX-FB32",scanHandler, new System.Collections.Generic.List<ProductInfo>())
        {
        }

        public override bool IsReserved
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Because this returns false, DownloadWizard leaves this type out of its device type
        /// lists.
        /// </summary>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false; 
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        public override string GetApplication()
        {
            return "hm...!?";
        }

        public override string GetDescription(ScanInformationVar device)
        {
            return "Fieldbus node Ethernet/IP";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return "541302";
        }

        public override string GetIdentcode(ScanInformationVar device)
        {
            return "F32";
        }
    }
}
