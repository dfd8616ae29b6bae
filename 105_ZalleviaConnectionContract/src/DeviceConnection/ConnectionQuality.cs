namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Connection quality with respect to errors during
    /// connection.
    /// </summary>
    public enum ConnectionQuality
    {
        /// <summary>
        /// No error was detected during the connection.
        /// </summary>
        OK,
        /// <summary>
        /// Some errors occurred what may happens runtime problems or
        /// unpredictable behavior.
        /// </summary>
        BadConnection,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Undefined,
    }
}
