/*
 * Describes what a restore window offers to the code that drives it: credentials, the selected
 * file, options and scan information, progress, log and button updates, a start event and message
 * boxes. The backup variant adds a directory and an FTP browser.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Scan.Forms.Backup;
using Zallevia.Scan.Forms.Restore;

namespace Zallevia.Scan.Services
{
    public interface IBackupGui : IRestoreGui
    {
        string Directory { get; set; }
        IFtpBrowserGui FtpBrowserGui { get; }
    }

    public interface IRestoreGui : System.IDisposable
    {
        string User { get; set; }
        string Password { get; set; }
        string FullFileName { get; }
        IRestoreOptions Options { get; }
        ScanInformationVar ScanInformation { get; }
        void SetProgressStatusText(string text);
        void AddLogMessage(string text);
        void UpdateProgressBars(double progress, double subProgress);
        void SetButtonState(bool enabled);
        event System.EventHandler<System.EventArgs> OnStart;
        /// <summary>
        /// Closing passes CancelEventArgs, so handlers can ask for closing to be cancelled.
        /// </summary>
        event System.EventHandler<CancelEventArgs> Closing;
        void ShowDialog(IWin32Window parent);
        ShowMessageBoxDialogResult ShowMessageBox(string title, string message, ShowMessageBoxButton messageBoxButton, ShowMessageBoxIcon messageBoxIcon);
    }
}
