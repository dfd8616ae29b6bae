/*
 * Describes a prototype CPX-IOT gateway with hardware type id "24" and no ProductInfo entries.
 * BlackListItem is the only member that exposes the private GUID and hardware type name, joined
 * into one string. The display answers are constants, and any network device gets the fixed part
 * number 8069773. Like CPX-IOT, it asks for a reboot after an IP address change.
 */
using System.Collections.Generic;
using Zallevia.Scan.GenericMulticast;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceCPX_IOT_PROTOTYPE : DeviceBase
    {
        private const string ID = "685AC428-1797-431A-8FA3-4F6EA8487B1A";
        private const string HARDWARE_TYPE_NAME = "CPX-IOT-PROTOTYPE";

        /// <summary>
        /// The format is ID, one space, then HARDWARE_TYPE_NAME, for example
        /// "685AC428-1797-431A-8FA3-4F6EA8487B1A CPX-IOT-PROTOTYPE".
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + HARDWARE_TYPE_NAME;
        }

        public DeviceCPX_IOT_PROTOTYPE(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "24", new System.Guid(ID), HARDWARE_TYPE_NAME,
                   scanHandler, new System.Collections.Generic.List<ProductInfo>())
        {
        }

        #region Common

        /// <summary>
        /// Returns the name given to the base, which is HARDWARE_TYPE_NAME.
        /// </summary>
        public override string ToString()
        {
            return HardwareTypeName;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        #endregion

        #region Featurelist
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        #region Display

        public override string GetDescription(ScanInformationVar device)
        {
            return "Zallevia CPX-IOT Gateway";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            // A safe cast: a non-network device yields null, so the base fallback is reached
            // for it as well as for null.
            NetInformationVar netDevice = device as NetInformationVar;
            if (netDevice != null)
            {
                return "8069773"; // no product information available at this state.
            }
            return base.GetPartNumber(device);
        }

        /// <summary>
        /// An IP address change only takes effect after a reboot, as for CPX-IOT.
        /// </summary>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }
        #endregion
    }
}
