namespace Zallevia.Scan.GenericMulticast.Devices
{
    using System.Collections.Generic;
    using Zallevia.Scan.Firmware;

    /// <summary>
    /// Implementation of the class for a DeviceDHOP
    /// </summary>
    public class DeviceDHOP : DeviceBase
    {
        /// <summary>
        /// Public so that other code can refer to this device type by its GUID.
        /// </summary>
        public const string ID = "93995627-2675-4A2D-9C24-A67E76B8FCCE";
        private const string ProductGroup = "DHOP";

        /// <summary>
        /// Used for testing only!
        /// 
        /// This function has meaning only during testing proccess.
        /// During development phase, we test all the devices of this product group.
        /// When a new device needs to be added for the /custom- version of the
        /// INetScan.exe, we can blacklist all the other devices by using this function. This 
        /// way, only this device type will be scanned, because the blacklisting is done in
        /// on a very global level.
        /// </summary>
        /// <returns>A blacklist string, which has the following format:
        /// "Device ID; product group string"
        /// Example output
        /// E40ABDD0-B425-4e21-ACBC-C20992F47C2D CMSD-2
        /// </returns>
        public static string BlackListItem()
        {
            // Gives "<ID> DHOP", with one space between the GUID and the group.
            return ID + " " + ProductGroup;
        }

        /// <summary>
        /// Passes hardware type "40" and a single product entry whose GUID is the same as the CMXL
        /// product entry's.
        /// </summary>
        public DeviceDHOP(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "40", new System.Guid(ID), ProductGroup, scanHandler,
                new List<ProductInfo>()
                {
                    new ProductInfo(new System.Guid("{B178CE44-BD94-4A94-8C7B-DBA827326AA2}"), (uint)1, "999999", "DHOP", "DHOP", "DHOP pipetting module")
                })
        {
        }

        /// <summary>
        /// Gets whether or not this device supports updating files from Internet, resp. FirmwareFinderReloaded.
        /// </summary>
        public override bool SupportsInternetUpdate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets if a Firmware Download is possible. It is true, if this device is able to perform a Firmware
        /// Download.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return false.</returns>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            // Always false, so no firmware handler is offered for this module.
            return false;
        }

        /// <summary>
        /// Gets if the device is a physical device that is physically connected via a network.
        /// </summary>
        /// <param name="device">the device</param>
        /// <returns>Will always return true.</returns>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gets if the device is identifiable by blinking, beeping or any other action.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return true.</returns>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gets the name of the product family that the device belongs
        /// to. This is a static value for each device.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>The product Family Name</returns>
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            // Returns the constant group name whatever device is passed.
            return ProductGroup;
        }
    }
}
