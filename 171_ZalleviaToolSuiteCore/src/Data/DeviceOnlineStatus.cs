namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    /// Connection states of devices.
    /// </summary>
    public enum DeviceOnlineStatus
    {
        /// <summary>
        /// Device is disconnected.
        /// </summary>
        Disconnected,

        /// <summary>
        /// Connection <see cref="ProcessStatus"/> is in progress.
        /// </summary>
        InProgress,

        /// <summary>
        /// Device is connected.
        /// </summary>
        Connected
    }
}
