namespace Arp.Services.Syslog.Services.Internal
{
    /// <summary>
    /// Based on the protocol definition.
    /// This type specifies the process generating the log message according to the following list.
    /// </summary>
    public enum FacilityType : byte
    {
        /// <summary>
        /// Kernel messages.
        /// </summary>
        kern = 0,

        /// <summary>
        /// Userlevel messages.
        /// </summary>
        user = 1,

        /// <summary>
        /// System daemons messages.
        /// </summary>
        daemon = 2,

        /// <summary>
        /// Authentication messages.
        /// </summary>
        auth = 3,

        /// <summary>
        /// Syslog messages.
        /// </summary>
        syslog = 4,

        /// <summary>
        /// Cron messages.
        /// </summary>
        cron = 5,

        /// <summary>
        /// Local0-7 message.
        /// </summary>
        local = 6
    }
}
