namespace Zallevia.Firmware.CPX.Devices.Profinet
{
    #region Enum FmtCPXDllWrapperState
    /// <summary>
    /// Describes the 3 basic states of a FmtCPXDllWrapper instance (idle, connected, downloading).
    /// </summary>
    public enum FmtCPXDllWrapperState
    {
        Idle,
        Connected,
        Downloading,

        /// <summary>
        /// No device connection.
        /// </summary>
        Invalid
    }
    #endregion
}
