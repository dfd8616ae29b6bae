/*
 * Describes a disposable download dialog. Callers set the boot file, its filter and the user
 * credentials, then show it modally and react to its Download event. They report back through
 * progress text, log lines, two progress values and message boxes built from the enums in
 * IBackupInterfaces.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    public interface IBootFileDownloadGui : IDisposable
    {
        event EventHandler<EventArgs> Download;
        string BootFile { get; set; }
        string BootFileFilter { get; set; }
        string User { get; set; }
        string Password { get; set; }
        ShowMessageBoxDialogResult ShowMessageBox(string title, string message, ShowMessageBoxButton messageBoxButton, ShowMessageBoxIcon messageBoxIcon);
        int ShowDialog(object owner);
        void SetTitle(string title);
        void SetProgressStatusText(string text);
        void AddLogMessage(string text);
        void UpdateProgressBars(double progress, double subProgress);
    }
}
