namespace Zallevia.Scan.GenericMulticast.Devices
{
    using System.Collections.Generic;
    using Zallevia.EditorSDK.Data;
    using Zallevia.Scan.Firmware;
    using Zallevia.Scan.GenericMulticast.Firmware.PGVA;
    using Zallevia.Scan.Protocol.Multicast;

    /// <summary>
    /// Implementation of the class for a DevicePGVA
    /// </summary>
    public class DevicePGVA : DeviceBase
    {
        /// <summary>
        /// Public so that other code can refer to this device type by its GUID.
        /// </summary>
        public const string ID = "4C22E737-0802-4902-804C-B1380DA1B576";

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicePGVA"/> class
        /// </summary>
        /// <param name="scanHandler">The handler</param>
        /// <param name="commandManager">The CommandManager</param>
        public DevicePGVA(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "39", new System.Guid(ID), "PGVA-1-P-D30-Q4-A", scanHandler,
                new List<ProductInfo>()
                {
                    new ProductInfo(new System.Guid("{76834889-087E-4272-AED2-F240B802D4ED}"), (uint)1, "8165129", "PGVA-1-P-D30-Q4-A", "PGVA", "Pressure and vacuum generator")
                })
        {
        }


        #region Overrides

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
        /// Gets if the device is able to perform a Reboot.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>True, if the restart command is enabled or not reported by the device.</returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            bool hasRestart;
            // hasRestart tells whether the device reports the restart command; if it does not,
            // reboot stays allowed.
            var isEnabled = this.IsCommandPossible(device, ProtocolDefinitions.Command.CommandRestart, out hasRestart);
            // Only a reported command can disable the action; a missing report counts as allowed.
            if (hasRestart == true)
                return isEnabled;
            else
                return true;
        }

        /// <summary>
        /// Gets if a Telnet session is possible.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return false.</returns>
        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Gets whether or not the device name may be set for this device.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return false.</returns>
        public override bool IsDeviceNameSettingPossible(ScanInformationVar device)
        {
            // The device name can never be set here.
            return false;
        }

        /// <summary>
        /// Gets if the version information may be requested from the device.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>True, if the get versions command is enabled or not reported by the device.</returns>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool hasGetVersions;
            // Same rule as reboot: a missing report allows version reading.
            var isEnabled = this.IsCommandPossible(device, ProtocolDefinitions.Command.CommandGetVersions, out hasGetVersions);
            if (hasGetVersions == true)
                return isEnabled;
            else
                return true;
        }

        /// <summary>
        /// Gets if the device is identificateble by blinking, beeping or any other action.
        /// </summary>
        /// <param name="device">The Device</param>
        /// <returns>True, if the ethernet informations command is enabled or not reported by the device.</returns>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasEthernetInformations;
            // Identification follows the Ethernet information command, allowed when it is not
            // reported.
            bool isEnabled = this.IsCommandPossible(device, ProtocolDefinitions.Command.CommandGetEthernetInformations, out hasEthernetInformations);
            if (hasEthernetInformations == true)
                return isEnabled;
            else
                return true;
        }

        #region Firmware Download Stuff

        /// <summary>
        /// Returns the valid file extension this device can handle for a firmware download.
        /// </summary>
        /// <returns>The file extension.</returns>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Must stay the same as the extension given to each FirmwareHandler below.
            return new List<string>() { "ffwu" };
        }

        #endregion Firmware Download Stuff

        /// <summary>
        /// Returns the NOC of this device, saved in the NetInformationVar.
        /// If the NOC is unknown, the order code of the product matching the part number is returned.
        /// </summary>
        /// <param name="device">The information as a ScanInformationVar</param>
        /// <returns>The NOC of the device or a unknown placeholder string.</returns>
        public override string GetNOC(ScanInformationVar device)
        {
            // The NOC from the scan wins; the product list is consulted only when the base returns
            // UnknownProductKey.
            string NOC = base.GetNOC(device);
            if (!UnknownProductKey.Equals(NOC))
            {
                return NOC;
            }

            // With the single entry, the part number is "8165129", so this finds that entry and
            // returns "PGVA-1-P-D30-Q4-A".
            var productInfo = this.GetProductInformations(device).Find(pi => this.GetPartNumber(device).Equals(pi.PartNumber));
            // An empty order code falls back to the unknown placeholder.
            if (productInfo != null && !string.IsNullOrEmpty(productInfo.OrderCode))
            {
                return productInfo.OrderCode;
            }

            return NOC;
        }

        /// <summary>
        /// Gets the part number of the device from the application type if it is known.
        /// </summary>
        /// <param name="device">The Information about the device.</param>
        /// <returns>The part number as string or an empty string if unknown.</returns>
        public override string GetPartNumber(ScanInformationVar device)
        {
            // A list with exactly one product gives its part number; an empty, null or longer list
            // goes to the base.
            var products = GetProductInformations(device);
            return products != null && products.Count == 1 ? products[0].PartNumber : base.GetPartNumber(device);
        }

        #endregion Overrides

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
            // Always true, so the software asks for a restart after every IP change.
            return true;
        }

        /// <summary>
        /// Gets if the device cabable of lauching it's home page served by
        /// an embedded web server.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return true.</returns>
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        #region Firmware Download Stuff
        /// <summary>
        /// Creates the correct FirmwareHandler, based on the device type.
        /// </summary>
        /// <param name="serviceProvider">Access to the services provided by the host application.</param>
        /// <param name="lateBindingPath">The late-binding path of the device that is to be updated.</param>
        /// <returns>The created and specialized FirmwareHandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // This overload also receives the editor services and the late-binding path; the
            // others attach only the base properties.
            IFirmwareHandler handler = new FirmwareHandler("ffwu");
            this.AttachFirmwareHandlerProperties(handler, serviceProvider, lateBindingPath, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler handler = new FirmwareHandler("ffwu");
            this.AttachBaseFirmwareHandlerProperties(handler, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler handler = new FirmwareHandler("ffwu");
            // Passing null gives a handler not tied to any scanned device.
            this.AttachBaseFirmwareHandlerProperties(handler, null);
            return handler;
        }
        #endregion
    }
}
