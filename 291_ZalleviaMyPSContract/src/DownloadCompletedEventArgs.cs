using System;
using System.IO;

namespace Zallevia.MyPS.Contract
{
    /// <summary>
    /// Event arguments for successfully download of a remote file.
    /// </summary>
    public sealed class DownloadCompletedEventArgs : EventArgs
    {
        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the downloaded document stream.
        /// </summary>
        /// <value>The downloaded document stream.</value>
        public Stream Document { get; set; }

        /// <summary>
        /// Gets or sets the size of the successfully downloaded document in bytes.
        /// </summary>
        /// <value>The file size in bytes.</value>
        public long Size { get; set; }

        /// <summary>
        /// Gets or sets the duration the download request took.
        /// </summary>
        /// <value>The duration of the download request.</value>
        public TimeSpan Duration { get; set; }
        
        #endregion
    }
}
