namespace Zallevia.Scan.GenericMulticast.Devices
{
    using System.Collections.Generic;
    using Zallevia.Scan.Firmware;
    using Zallevia.Scan.GenericMulticast.Firmware.CMXL;

    /// <summary>
    /// Implementation of the class for a DeviceCMXL
    /// </summary>
    public class DeviceCMXL : DeviceBase
    {
        /// <summary>
        /// Public so that other code can refer to this device type by its GUID.
        /// </summary>
        public const string ID = "96834373-044A-40C3-9A28-7B4E42A053D1";
        private const string ProductGroup = "CMXL";
        /// <summary>
        /// A single order code stands for every CMXL unit, so the name does not depend on the
        /// application type.
        /// </summary>
        private const string DeviceType = "CMXL-ST6-NE-C4-1-MP";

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
            // Gives "<ID> CMXL", with one space between the GUID and the group.
            return ID + " " + ProductGroup;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceCMXL"/> class
        /// </summary>
        /// <param name="scanHandler">The handler</param>
        /// <param name="commandManager">The CommandManager</param>
        public DeviceCMXL(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "41", new System.Guid(ID), ProductGroup, scanHandler,
                new List<ProductInfo>()
                {
                    new ProductInfo(new System.Guid("{B178CE44-BD94-4A94-8C7B-DBA827326AA2}"), (uint)1, "8168593", "CMXL", "CMXL", "CMXL Motion controller")
                })
        {
        }


        #region Overrides

        /// <summary>
        /// appTypeId is ignored; every CMXL reports the same type name.
        /// </summary>
        public override System.String GetDeviceTypeName(uint appTypeId)
        {
            return DeviceType;
        }

        public override System.String GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        /// <summary>
        /// The NOC is the fixed device type and is never read from the scan result.
        /// </summary>
        public override string GetNOC(ScanInformationVar device)
        {
            return DeviceType;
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
        /// <returns>Will always return true.</returns>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            // Always true, matching the "ffwu" handlers created below.
            return true;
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
            return ProductGroup;
        }

        /// <summary>
        /// Gets if setting the IP Address is possible. It is true, if the device allows the setting of an
        /// IP Address.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always true</returns>
        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            // IP setting is always allowed and is always followed by a restart.
            return true;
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

        /// <summary>
        /// Gets if the device is able to perform a Reboot.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Will always return true.</returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Takes the first product entry; the list holds one item, so every device gets "8168593".
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            // If the product list for a device were empty, this index would throw.
            return GetProductInformations(device)[0].PartNumber;
        }

        #endregion Overrides

        #region Firmware Download Stuff

        /// <summary>
        /// Returns the valid file extension this device can handle for a firmware download.
        /// </summary>
        /// <returns>The file extension.</returns>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Must stay the same as the extension passed to each FirmwareHandler below, or the
            // files offered would not match the handler.
            return new List<string>() { "ffwu" };
        }

        /// <summary>
        /// Creates the correct FirmwareHandler, based on the device type.
        /// </summary>
        /// <param name="serviceProvider">Access to the services provided by the host application.</param>
        /// <param name="lateBindingPath">The late-binding path of the device that is to be updated.</param>
        /// <returns>The created and specialized FirmwareHandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // This overload also receives the editor services and the late-binding path; the other
            // two attach only the base properties.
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
