using System;
using System.ComponentModel;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Represents bootfiledownloader gui
    /// </summary>
    public interface IBootFileDownloadGui : IDisposable
    {
        /// <summary>
        /// Event is raised when the user clicked the download button.
        /// </summary>
        event EventHandler<EventArgs> Download;

        /// <summary>
        /// Event is raised when gui is going to close.
        /// </summary>
        event EventHandler<CancelEventArgs> CloseRequest;

        #region Model Properties

        /// <summary>
        /// Gets or sets the boot file to send.
        /// </summary>
        string BootFile { get; set; }

        /// <summary>
        /// Gets or sets the file dialog filter of the boot file.
        /// </summary>
        string BootFileFilter { get; set; }
        /// <summary>
        /// Gets or sets the user name for the server authentification.
        /// </summary>
        string User { get; set; }

        /// <summary>
        /// Gets or sets the password for the server authentification.
        /// </summary>
        string Password { get; set; }

        #endregion

        /// <summary>
        /// Shows the messagebox.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"> </param>
        /// <param name="messageBoxButton"></param>
        /// <param name="messageBoxIcon"></param>
        /// <returns></returns>
        DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons messageBoxButton, MsgBoxIcon messageBoxIcon);

        /// <summary>
        /// Shows the dialog modal.
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        DialogViewResult ShowDialog(object owner);

        /// <summary>
        /// Invokes the close method of the gui.
        /// </summary>
        void InvokeClose();

        /// <summary>
        /// Sets the title of the window.
        /// </summary>
        /// <param name="title"></param>
        void SetTitle(string title);

        /// <summary>
        /// Sets the progress text.
        /// </summary>
        /// <param name="text"></param>
        void SetProgressStatusText(string text);

        /// <summary>
        /// Adds the log message.
        /// </summary>
        /// <param name="text"></param>
        void AddLogMessage(string text);

        /// <summary>
        /// Updates the progress bars.
        /// </summary>
        /// <param name="progress"> </param>
        /// <param name="subProgress"> </param>
        void UpdateProgressBars(double progress, double subProgress);
    }
}
