namespace Zallevia.FirmwareInterfaces
{
    /// <summary>
    /// Firmware provided device information. Provides access to version, module code, submodule code and serial number.
    /// </summary>
    public interface IDeviceInformation : FirmwareInterfaces.CPX.IDeviceVersion
    {
        /// <summary>
        /// Gets the device type string.
        /// </summary>
        string DeviceType { get; }

        /// <summary>
        /// Gets the module code of the device.
        /// </summary>
        int ModuleCode { get; }

        /// <summary>
        /// Gets the submodule code of the device.
        /// </summary>
        int SubModuleCode { get; }

        /// <summary>
        /// Gets the serial number. Maybe this value is not valid, check firmware and hardware revision for valid version.
        /// </summary>
        int SerialNumber { get; }
    }
}
