using System.Collections.Generic;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// DeviceCPX_AP_Adapter.
    /// </summary>
    public class DeviceCPX_AP_Adapter : DeviceBase
    {
        #region Constants

        /// <summary>
        /// No braces here, unlike the A-EC and A-EP ids; System.Guid accepts both forms.
        /// </summary>
        private const string ID = "32AC93E1-8D77-4757-9EB8-8BC9EF068406";
        private const string HARDWARE_TYPE_NAME = "CPX-AP-Adapter";

        #endregion

        #region Constructors

        /// <summary>
        /// Registered with an empty product list, so lookups that index the first product would
        /// find nothing for this type.
        /// </summary>
        public DeviceCPX_AP_Adapter(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "29", new System.Guid(ID), HARDWARE_TYPE_NAME, scanHandler,
                   new List<ProductInfo>())
        {
        }

        /// <summary>
        /// Returns the id and hardware type name joined by one space, e.g. "32AC93E1-...
        /// CPX-AP-Adapter".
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
            // Only files with the ffwu extension are offered for firmware update; the extension is
            // given without a leading dot.
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>description.</returns>
        public override string GetDescription(ScanInformationVar device)
        {
            return "The CPX-AP USB Adapter device.";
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
