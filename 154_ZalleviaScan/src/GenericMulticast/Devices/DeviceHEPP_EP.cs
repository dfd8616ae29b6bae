namespace Zallevia.Scan.GenericMulticast.Devices
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Scan.Firmware;

    /// <summary>
    /// Implementation of the class for a DeviceHEPP_EP
    /// </summary>
    public class DeviceHEPP_EP : DeviceHEPP_Base
    {
        /// <summary>
        /// The group name is combined with ID in the blacklist string and passed to the base class
        /// as the product group.
        /// </summary>
        private const string ProductGroup = "HEPP-EP";
        private const string ProductDescription = "HEPP electric gripper Ethernet/IP";
        private const string ID = "E36648E0-2828-4EFF-9366-72B4ACC9E8CD";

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
            // A single space separates the two parts, matching the example in the summary above
            // rather than the semicolon named in its format line.
            return ID + " " + ProductGroup;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceHEPP_EP"/> class
        /// </summary>
        /// <param name="scanHandler">The handler</param>
        /// <param name="commandManager">The CommandManager</param>
        public DeviceHEPP_EP(IScanHandler scanHandler, ICommandManager commandManager) :
            base(scanHandler, commandManager, new Guid(ID), ProductGroup,
                new List<ProductInfo>()
                {
                    new ProductInfo(new Guid("{00A18834-19B1-4AB1-952C-A82B51AED9C5}"), (uint)1, "8146670", "HEPP-28-30-EP", "HEPP-EP", "HEPP electric gripper Ethernet/IP"),
                    new ProductInfo(new Guid("{BCC0C860-E4EC-49BF-95D0-732C5C2B9E91}"), (uint)1, "8146665", "HEPP-36-45-EP", "HEPP-EP", "HEPP electric gripper Ethernet/IP"),
                    new ProductInfo(new Guid("{76EADAF9-F657-4FAC-A270-F1E5E0216F96}"), (uint)1, "8146660", "HEPP-42-56-EP", "HEPP-EP", "HEPP electric gripper Ethernet/IP"),
                    new ProductInfo(new Guid("{AA7B1060-981D-4368-893D-ABA14087F446}"), (uint)1, "8146669", "HEPP-28-30-EP-B", "HEPP-EP", "HEPP electric gripper Ethernet/IP"),
                    new ProductInfo(new Guid("{32CA7FAE-C4F8-4A39-98A8-D082B15A57AF}"), (uint)1, "8146664", "HEPP-36-45-EP-B", "HEPP-EP", "HEPP electric gripper Ethernet/IP"),
                    new ProductInfo(new Guid("{57B1F3C2-A249-4BE6-BF91-DFC0A5AC5F13}"), (uint)1, "8146659", "HEPP-42-56-EP-B", "HEPP-EP", "HEPP electric gripper Ethernet/IP")
                })
        {
        }

        /// <summary>
        /// Checks if this scan result is actually a device, i.e. if the additional information matches any device.
        /// </summary>
        /// <param name="device">The Device to check</param>
        /// <returns>True, if the additional device info matches this device.</returns>
        public override bool IsDevice(ScanInformationVar device)
        {
            // A scan result of another type yields null here and is rejected by
            // the null check below.
            var netDevice = device as NetInformationVar;
            // The hardware type reported by the device must equal this plug-in's HardwareTypeId;
            // Convert.ToInt32 throws if that value is not numeric text.
            if (netDevice == null ||
                (long)netDevice.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
            {
                return false;
            }

            // Check if the product could be found, because this is just the product group
            return this.GetProductInfo(device) != null;
        }

        /// <summary>
        /// Gets if the device is able to perform a Reboot.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return false.</returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            // Rebooting is never offered, even though an IP change below still asks for a restart.
            return false;
        }

        /// <summary>
        /// Gets if the device needs a restart, that is a call by the user to the scanning
        /// software, after an IP Address was changed by the user.
        /// If this is true, the scanning software point to execute "RestartDevice"
        /// at the required point in the protocol.
        /// Otherwise, done by the user in the manufacturers software directly.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>True, if a restart is required.</returns>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            // Always true, so the scanning software asks for a restart after every IP change on
            // these grippers.
            return true;
        }

        #region Firmware Download Stuff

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
        #endregion
        /// <summary>
        /// Maps an application type id to an order code by reading each part number as a number,
        /// e.g. appTypeId 8146670 gives "HEPP-28-30-EP".
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            // A null device is passed, so the lookup relies on the static product list given to
            // the constructor.
            foreach (ProductInfo pi in GetProductInformations(null))
            {
                // Convert.ToUInt32 throws on a part number that is not numeric; every entry in
                // this class's list is numeric.
                if (Convert.ToUInt32(pi.PartNumber) == appTypeId)
                    return pi.OrderCode;
            }
            // Falls back to the hardware type name when no part number matches, so an unknown id
            // still gets a name.
            return HardwareTypeName;
        }

        /// <summary>
        /// Display name and type name are the same for this product group.
        /// </summary>
        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }
    }
}
