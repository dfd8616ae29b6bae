namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Enum containing all possible states about the software update prepare.
    /// </summary>
    public enum PrepareForUpdateState : int
    {
        /// <summary>
        /// Idle means that the node is waiting for the next software update preparation.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// Preparing means that the node is in the software update preparation process.
        /// </summary>
        Preparing,

        /// <summary>
        /// PreparedForUpdate means that the node is ready for the software update and waiting for software installation.
        /// </summary>
        PreparedForUpdate,

        /// <summary>
        /// Resuming means that the node is resuming the software update preparation process.
        /// </summary>
        Resuming
    }
}
