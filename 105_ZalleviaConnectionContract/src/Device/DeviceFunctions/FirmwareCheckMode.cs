namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Firmware check mode
    /// </summary>
    public enum FirmwareCheckMode
    {
        /// <summary>
        /// Offline mode
        /// </summary>
        Offline = 0,
        /// <summary>
        /// Online mode
        /// </summary>
        Online = 1,
    }
}
