namespace Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs
{
    /// <summary>
    /// Tells what started a connection attempt.
    /// </summary>
    public enum ConnectionTrigger
    {
        /// <summary>
        /// Button Clicked - Reconnect Action
        /// </summary>
        Manual,
        /// <summary>
        /// Error Handler called Event
        /// </summary>
        Error,
        // The triggers the binary client (061) suspends a connection with.
        /// <summary>
        /// The connection is ended on purpose (logout, close); no error is reported.
        /// </summary>
        Normal,
        /// <summary>
        /// The link to the device broke (no answer, socket closed).
        /// </summary>
        HardwareCut,
        /// <summary>
        /// The program ended the connection because of a protocol error.
        /// </summary>
        ProgramBased,
    }
}
