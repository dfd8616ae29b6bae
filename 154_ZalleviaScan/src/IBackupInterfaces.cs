/*
 * Defines the button sets, icons and results that IBootFileDownloadGui.ShowMessageBox takes and
 * returns, so that interface describes message boxes through these enums rather than through
 * System.Windows.Forms types.
 */
using System.Windows.Forms;
using Zallevia.Scan;

namespace Zallevia.Scan
{
    public enum ShowMessageBoxButton
    {
        AbortRetryIgnore,
        OKCancel,
        OK,
        RetryCancel,
        YesNo,
        YesNoCancel
    }

    public enum ShowMessageBoxIcon
    {
        Asterix,
        Error,
        Exclamation,
        Hand,
        Information,
        None,
        Question,
        Stop,
        Warning
    }

    public enum ShowMessageBoxDialogResult
    {
        Abort,
        Cancel,
        Ignore,
        No,
        None,
        OK,
        Retry,
        Yes
    }
}
