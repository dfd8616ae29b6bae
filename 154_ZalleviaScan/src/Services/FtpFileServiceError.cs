/*
 * Names failure kinds: telnet connection problems, process start or stop failures, missing files
 * and timeouts.
 */
using System.Windows.Forms;

namespace Zallevia.Scan.Services
{
    public enum FtpFileServiceError
    {
        TelnetNotConnected,
        TelnetConnectionNotPossible,
        ProcessNotStarted,
        ProcessNotStopped,
        ConfigFileNotFound,
        BootAppFileNotFound,
        TimeOutOccured,
    }
}
