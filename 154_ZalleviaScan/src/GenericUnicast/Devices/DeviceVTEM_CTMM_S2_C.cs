using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    #region

    using Zallevia.Scan.Protocol.Multicast;
    using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;

    #endregion

    /// <summary>
    /// Variant of the VTEM type; it shares hardware type id "19" through DeviceVTEMBase and is
    /// picked by IsDevice.
    /// </summary>
    public class DeviceVTEM_CTMM_S2_C : DeviceVTEMBase
    {
        #region Constants

        public const string ID = "E2230E92-37DE-4D85-B8AC-6D30B2E17A44";
        /// <summary>
        /// Passed as the hardware type name, so the variant reports "VTEM-CTMM-S2-C" rather than
        /// "VTEM".
        /// </summary>
        private const string ProductGroup = "VTEM-CTMM-S2-C";

        #endregion

        /// <summary>
        /// Constructor of device type implementation for VTEM-CTMM-S2-C.
        /// </summary>
        /// <param name="scanHandler">The scan handler.</param>
        /// <param name="commandManager">The command manager.</param>
        public DeviceVTEM_CTMM_S2_C(IScanHandler scanHandler, ICommandManager commandManager)
            : base(scanHandler, commandManager, new System.Guid(ID), ProductGroup, new List<ProductInfo> {
                new ProductInfo(new System.Guid("{C52812A1-B97C-44E2-9D12-49FBF3EB8630}"), 2, "8047502", "VTEM-CTMM-S2-C", "VTEM", "Zallevia Motion Terminal with CPX")})
        {
        }


        /// <summary>
        /// Determines whether this device attribute retrieves the internet update device mapping.
        /// </summary>
        public override bool SupportsInternetUpdate
        {
            // This variant turns off internet update, which the VTEM base turns on.
            get { return false; }
        }

        /// <summary>
        /// Determines whether the Homepage launching is possible for this device.
        /// </summary>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether the specified device is physical. Mind that virtual device depend on ie a master.
        /// </summary>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasAttributeForCommand;
            // Reports whether the device advertises the identification command at all, and whether
            // it is enabled.
            bool isCommand = IsCommandPossible(device, ProtocolDefinitions.Command.SERVICEIDENTIFICATION, out hasAttributeForCommand);

            // A device that does not advertise the command is still treated as supporting
            // identification; only an explicit attribute can disable it.
            return hasAttributeForCommand == false || isCommand;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }


        public override UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device)
        {
            // Four timeouts; the last one is 5 * 60 = 300.
            return new UpdateTimeouts(10, 15, 60, 5 * 60);
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].Description;
        }

        /// <summary>
        /// Gets the name of the product family.
        /// </summary>
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "Motion Terminal";
        }


        /// <summary>
        /// Gets the part number.
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            // A direct cast throws InvalidCastException for a device that is not
            // NetInformationVar; it only yields null when device itself is null.
            NetInformationVar netDevice = (NetInformationVar)device;
            // The hardware type id string "19" is parsed to an int and compared with the id the
            // device reports.
            if (netDevice == null || netDevice.HardwareTypeId != System.Convert.ToInt32(HardwareTypeId))
            {
                return false;
            }
            // Matching the hardware type id alone is not enough; the device must also resolve to
            // one of this variant's products.
            return (GetProductInfo(device) != null);
        }
    }
}
