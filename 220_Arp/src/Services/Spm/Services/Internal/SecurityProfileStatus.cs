namespace Arp.Services.Spm.Services.Internal
{
    /// <summary>
    /// Status conditions for a security profile.
    /// </summary>
    public enum SecurityProfileStatus : int
    {
        /// <summary>
        /// No valid status - e.g. if an error occured while requesting.
        /// </summary>
        None = 0,

        /// <summary>
        /// Security profile is activated.
        /// </summary>
        Activated,

        /// <summary>
        /// Security profile is deactivated.
        /// </summary>
        Deactivated,

        /// <summary>
        /// Security profile is being activated. The current state is inbetween deactivated and activated.
        /// </summary>
        Activating,

        /// <summary>
        /// Security profile is being deactivated. The current state is inbetween activated and deactivated.
        /// </summary>
        Deactivating
    }
}
