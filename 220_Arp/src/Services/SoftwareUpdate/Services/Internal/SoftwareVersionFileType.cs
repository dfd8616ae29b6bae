namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// File type of the software version.
    /// </summary>
    public enum SoftwareVersionFileType : int
    {
        /// <summary>
        /// Currently used software version file.
        /// </summary>
        Current = 0,

        /// <summary>
        /// Software version file that will be used after the next installation.
        /// </summary>
        Pending,

        /// <summary>
        /// Fallback software version file that allows the node to be reset to a previous state if possible.
        /// </summary>
        Fallback
    }
}
