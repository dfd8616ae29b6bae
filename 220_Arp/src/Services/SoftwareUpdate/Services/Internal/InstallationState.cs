namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Enum containing all possible states about the software installation.
    /// </summary>
    public enum InstallationState : int
    {
        /// <summary>
        /// Idle means that the node is waiting for a software installation.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// Installing means that the node is in the process of installing.
        /// </summary>
        Installing,

        /// <summary>
        /// Errors occurred during the software installation.
        /// </summary>
        Error
    }
}
