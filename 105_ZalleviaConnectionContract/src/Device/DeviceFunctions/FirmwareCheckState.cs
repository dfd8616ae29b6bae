namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Firmware check state
    /// </summary>
    public enum FirmwareCheckState
    {
        /// <summary>
        /// Idle mode
        /// </summary>
        Idle,
        /// <summary>
        /// Before checks mode
        /// </summary>
        InBeforeCheck,
        /// <summary>
        /// Ready to check mode
        /// </summary>
        ReadyToCheck,
        /// <summary>
        /// Checking mode
        /// </summary>
        Checking,
        /// <summary>
        /// After checks mode
        /// </summary>
        InAfterCheck
    }
}
