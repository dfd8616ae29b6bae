using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Provides information about the status of software updates.
    /// </summary>
    /// <copydoc select="//WbmAttribute/Remarks"/>
    [Wbm]
    public struct SoftwareUpdateStatus
    {
        /// <summary>
        /// Description of the update status in human-readable text.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string UpdateStatus;

        /// <summary>
        /// State of the Prepare-For-Software-Update.
        /// </summary>
        public PrepareForUpdateState StateOfPrepareForUpdate;

        /// <summary>
        /// Percent at which the Installation is complete (0..100).
        /// </summary>
        public int PercentCompleteOfInstallation;

        /// <summary>
        /// State of the Software Installation.
        /// </summary>
        public InstallationState StateOfInstallation;

        /// <summary>
        /// True if the System will wait for the confirm.
        /// </summary>
        public bool WaitingForConfirm;
    }
}
