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
        // Written for this build: values the suite core (171) uses.
        Undefined,
    }
}
