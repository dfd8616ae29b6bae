/*
 * Obsolete event data for FTP transfers, holding a download state, an action text and a progress
 * value that the internal constructor sets once and that are read-only afterwards.
 */
using System;

namespace Zallevia.Scan.Services
{
    [Obsolete("Use FtpFileServiceBaseEventArgs")]
    public class FtpFileDownloadEventArgs : EventArgs
    {
        public double Progress { get; private set; }
        public string Action { get; private set; }
        public FtpFileDownloadState State { get; private set; }

        internal FtpFileDownloadEventArgs(FtpFileDownloadState state, string action, double progress)
        {
            State = state;
            Action = action;
            Progress = progress;
        }        
    }
}
