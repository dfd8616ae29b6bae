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
    }
}
