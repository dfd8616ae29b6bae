namespace Arp.Services.Syslog.Services.Internal
{
    /// <summary>
    /// Log severities from protocol definition.
    /// </summary>
    public enum SeverityLevel : byte
    {
        /// <summary>
        /// We don't use this log level, because it is from protocol definition.
        /// </summary>
        Internal = 0,

        /// <summary>
        /// Info log level.
        /// </summary>
        Info = 1,

        /// <summary>
        /// Warnings log level.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Errors log level.
        /// </summary>
        Error = 3,

        /// <summary>
        /// We don't use this log level, because it is from protocol definition, and we are seeing it as critical.
        /// </summary>
        Critical = 4,

        /// <summary>
        /// Fatal log level.
        /// </summary>
        Fatal = 5,

        /// <summary>
        /// We don't use this log level, because it is from protocol definition.
        /// </summary>
        Emerge = 6
    }
}
