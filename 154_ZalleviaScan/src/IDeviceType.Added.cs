namespace Zallevia.Scan
{
    /// <summary>
    /// The members of the device type contract that IDeviceType.2.cs (the older copy) declares and IDeviceType.cs lacks.
    /// </summary>
    public partial interface IDeviceType
    {
        string HardwareTypeId { get; }

        object CreateDevice(string address);

        bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device);
    }
}
