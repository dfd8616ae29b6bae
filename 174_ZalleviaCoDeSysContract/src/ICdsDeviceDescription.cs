namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Provides descriptive data about a device.
    /// </summary>
    public interface ICdsDeviceDescription
    {
        /// <summary>
        /// Shall this device be inserted as the topmost element into a configuration.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can be top level; otherwise, <c>false</c>.
        /// </value>
        bool AllowTopLevel { get; }

        /// <summary>
        /// The codesys specific device description.
        /// </summary>
        DeviceIdentification DeviceIdentification { get; }

        /// <summary>
        /// The device descrition that contains detailed descriptive data about the devices.
        /// </summary>
        DeviceInfo DeviceInfo { get; }
    }
}
