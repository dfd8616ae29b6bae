using System;

namespace Zallevia.MyPS.Contract
{
    /// <summary>
    /// Event arguments for a download progress.
    /// </summary>
    public sealed class DownloadProgressEventArgs : EventArgs
    {
        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the current bytes received.
        /// </summary>
        /// <value>The current bytes.</value>
        public long CurrentBytes { get; set; }

        /// <summary>
        /// Gets or sets the total received bytes.
        /// </summary>
        /// <value>The total received bytes.</value>
        public long TotalBytes { get; set; }
        #endregion
    }
}
