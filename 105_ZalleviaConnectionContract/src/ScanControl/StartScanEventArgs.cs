using System;

namespace Zallevia.Connection.Contract.ScanControl
{
    /// <summary>
    /// Event arguments for starting a scan.
    /// </summary>
    public class StartScanEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of <see cref="StartScanEventArgs"/>
        /// </summary>
        public StartScanEventArgs()
        {
        }

        /// <summary>
        /// Indicates whether the scan start was canceled.
        /// </summary>
        public virtual bool ScanStartCanceled { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        public virtual string ErrorMessage { get; set; }
    }
}
