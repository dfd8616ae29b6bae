namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Describes the current state of the connection.
    /// </summary>
    public enum ConnectionState2
    {
        /// <summary>
        /// Connection is closed but could be reopened.
        /// </summary>
        Disconnected,
        /// <summary>
        /// Connection is still being established.
        /// </summary>
        Connecting,
        /// <summary>
        /// Connection is open and operating.
        /// </summary>
        Connected,
        /// <summary>
        /// Connection is still being disconnected.
        /// </summary>
        Disconnecting,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Busy,
        Undefined,
    }
}
