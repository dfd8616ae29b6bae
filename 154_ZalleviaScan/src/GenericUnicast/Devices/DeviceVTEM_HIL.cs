/*
 * Describes a hardware-in-the-loop motion terminal with hardware type id "27" and no ProductInfo
 * entries. Like the CPX-IOT prototype, it offers BlackListItem, which joins its private GUID and
 * hardware type name with a space. All its answers are fixed except LED identification, which asks
 * the device through IsCommandPossible and treats an undefined command as possible. The
 * description and family name are constant strings.
 */
using System.Collections.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceVTEM_HIL : DeviceBase
    {
        private const string ID = "D64E3BAB-603E-4BA4-BA8D-B9B523A5CECE";
        private const string HARDWARE_TYPE_NAME = "VTEM-HIL";

        /// <summary>
        /// The format is ID, one space, then HARDWARE_TYPE_NAME, for example
        /// "D64E3BAB-603E-4BA4-BA8D-B9B523A5CECE VTEM-HIL".
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + HARDWARE_TYPE_NAME;
        }

        public DeviceVTEM_HIL(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "27", new System.Guid(ID), HARDWARE_TYPE_NAME,
                   scanHandler, new System.Collections.Generic.List<ProductInfo>())
        {
        }

        #region Common
 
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
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Returns false only when the device defines LEDIdentification and refuses it.
        /// </summary>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool isCommandDefined;
            bool isCommandPossible = IsCommandPossible(device, ProtocolDefinitions.Command.LEDIdentification, out isCommandDefined);
            return isCommandDefined ? isCommandPossible : true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        #endregion

        #region Display

        /// <summary>
        /// Fixed text, since the empty product list offers no per-product description.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return "Zallevia Motion Terminal with CPX (Hardware in the loop)";
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "Motion Terminal (HIL)";
        }
        #endregion
    }
}
