namespace Arp.Services.Syslog.Services.Internal
{
    /// <summary>
    /// Error response over Service Methods.
    /// </summary>
    public enum ErrorCode : byte
    {
        /// <summary>
        /// No error occured.
        /// </summary>
        None = 0,

        /// <summary>
        /// The configuration could not be retrieved.
        /// </summary>
        ParseError,

        /// <summary>
        /// An error occured while saving the configuration persistently. The configuration is not persistend.
        /// </summary>
        SavingError,

        /// <summary>
        /// Invalid config.
        /// </summary>
        InvalidConfigError,

        /// <summary>
        /// The configuration could not be loaded at all. Use setConfig to retrieve a valid config.
        /// </summary>
        ConfigLoadError,

        /// <summary>
        /// Same destination configured multiple times.
        /// </summary>
        DuplicatedDestinations,

        /// <summary>
        /// An unknown error occured.
        /// </summary>
        Unknown
    }
}
