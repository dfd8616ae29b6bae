namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Describes the current state of the connection.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// Connection is closed but could be reopened.
        /// </summary>
        Disconnected,
        /// <summary>
        /// Connection is still being established or is operating.
        /// </summary>
        InProgress,
        /// <summary>
        /// Connection is open and operating.
        /// </summary>
        /// <remarks>Value of <see cref="IDeviceConnectionService.CanExecuteAcknowledgeErrors"/> could be true.</remarks>
        Connected,
        /// <summary>
        /// Connection is troubled but not disconnected.
        /// </summary>
        /// <remarks>Value of <see cref="IDeviceConnectionService.CanExecuteAcknowledgeErrors"/> should be true.</remarks>
        BadConnection,
        /// <summary>
        /// No connection has been made or asked for yet (the start value of the suite's connection dashboards).
        /// </summary>
        // Chosen because no file names its value: after the contract's values, so none of them changes.
        Idle
    }
}
