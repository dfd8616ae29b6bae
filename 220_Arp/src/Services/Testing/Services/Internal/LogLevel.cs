namespace Arp.Services.Testing.Services.Internal
{
    /// <summary>
    /// Log level for log entries.
    /// </summary>
    public enum LogLevel : int
    {
        /// <summary>
        /// No log level.
        /// </summary>
        None = 0,

        /// <summary>
        /// Log level fatal.
        /// </summary>
        Fatal = 2,

        /// <summary>
        /// Log level errors.
        /// </summary>
        Error = 3,

        /// <summary>
        /// Log level critical.
        /// </summary>
        Critical = 4,

        /// <summary>
        /// Log level warnings.
        /// </summary>
        Warning = 5,

        /// <summary>
        /// Log level info (default).
        /// </summary>
        Info = 6,

        /// <summary>
        /// Log level debug.
        /// </summary>
        Debug = 7,

        /// <summary>
        /// Log level trace.
        /// </summary>
        Trace = 8,
    }
}
