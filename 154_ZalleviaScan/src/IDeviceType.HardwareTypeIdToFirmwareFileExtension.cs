namespace Zallevia.Scan
{
    /// <summary>
    /// The members of the device type contract that IDeviceType.2.cs (the older copy) declares and IDeviceType.cs lacks,
    /// and GetFirmwareFileExtension, which the device drawer calls and DeviceCTEU_EIP overrides.
    /// </summary>
    public partial interface IDeviceType
    {
        string HardwareTypeId { get; }

        object CreateDevice(string address);

        bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device);

        /// <summary>
        /// The firmware file extension of the device (without dot), as the device drawer and data grid ask for it.
        /// </summary>
        string GetFirmwareFileExtension(ScanInformationVar device);
    }
}
