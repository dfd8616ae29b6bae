namespace Zallevia.Common.Logging
{
    /// <summary>
    /// Describes the level of the logging
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// The channel does not log
        /// </summary>
        None = 0,
        /// <summary>
        /// The channel logs debug messages
        /// </summary>
        Debug = 1,
        /// <summary>
        /// The channel logs information messages
        /// </summary>
        Info = 2,
        /// <summary>
        /// The channel logs warnings
        /// </summary>
        Warn = 3,
        /// <summary>
        /// The channel logs errors
        /// </summary>
        Error = 4,
        /// <summary>
        /// The channel logs fatal errors
        /// </summary>
        Fatal = 5,
        // Names the callers also use.
        Verbose = Debug,
        Warning = Warn,
    }
}
