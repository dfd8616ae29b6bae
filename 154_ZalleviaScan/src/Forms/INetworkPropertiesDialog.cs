/*
 * Describes a disposable network-settings dialog that is shown modally and exposes the scan
 * information it edits. It raises a dialog-result event and an argument-check event, learns
 * through OnCommandCompleted whether a command succeeded, and takes BeginInvoke calls so other
 * threads can reach it.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    public interface INetworkPropertiesDialog : IDisposable
    {
        IAsyncResult BeginInvoke(Delegate method, params object[] args);
        void Close();
        /// <summary>
        /// Show the NetworkPropertiesDialog
        /// </summary>
        int ShowDialog(object owner);
        int StartPosition { get; set; }
        void OnCommandCompleted(bool commandSuccess);
        event DialogViewResultDelegate DialogResultHandler;
        event EventHandler CheckArgsHandler;
        ScanInformationVar ScanInformationVar { get; }
    }
}
