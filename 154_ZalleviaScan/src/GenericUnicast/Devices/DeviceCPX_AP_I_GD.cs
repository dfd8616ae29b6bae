using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// DeviceCPX_AP_I_GD.
    /// </summary>
    public class DeviceCPX_AP_I_GD : DeviceBase
    {
        #region Constants

        /// <summary>
        /// Hardware type id "32"; no products are registered for this type.
        /// </summary>
        private const string ID = "A315AB6D-2658-448D-82A0-A07C2E46DD08";
        private const string HARDWARE_TYPE_NAME = "CPX-AP-I-GD";

        #endregion

        #region Constructors

        /// <summary>
        /// An empty product list leaves order code and part number to the base implementation.
        /// </summary>
        public DeviceCPX_AP_I_GD(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "32", new System.Guid(ID), HARDWARE_TYPE_NAME, scanHandler,
                   new List<ProductInfo>())
        {
        }

        /// <summary>
        /// Same id-space-name format as the other BlackListItem methods.
        /// </summary>
        public static string BlackListItem()
        {
            return ID + " " + HARDWARE_TYPE_NAME;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Determines whether the specified device is physical. Mind that virtual device depend on ie a master.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gets the firmware file extensions.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>List of valid extensions.</returns>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Only ffwu firmware files are accepted; the extension has no leading dot.
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>description.</returns>
        public override string GetDescription(ScanInformationVar device)
        {
            return "The CPX-AP-I-GD (Golden) device.";
        }

        /// <summary>
        /// Gets the name of the product family.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>product family name.</returns>
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX-AP";
        }

        /// <summary>
        /// Determines whether the Homepage launching is possible for this device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// This is a virtual method that derived classes overload to indicate if the device supports being rebooted via the
        /// Provider API command
        /// </summary>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }
        /// <summary>
        /// Determines whether a telnet session is possible with the device.
        /// </summary>
        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a string that represents this object.
        /// </summary>
        /// <returns>A human readable string representation of this object.</returns>
        public override string ToString()
        {
            return HARDWARE_TYPE_NAME;
        }

        #endregion
    }
}
