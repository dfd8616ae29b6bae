/*
 * Defines a dialog that shows a title, frame header and release text, tracks download progress and
 * result, shows message boxes and raises Install.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Services.InternetUpdate
{
    /// <summary>
    /// Takes a column, a row and a node passed as an untyped object.
    /// </summary>
    public delegate void MouseHoverHandler(int col, int row, object node);


    public interface IInternetFrameUpdateGui : IDialogView, IEditorService
    {
        event EventHandler<EventArgs> Install;


        void SetTitle(string title);
        void SetFrameInformation(string header, string releaseText);

        void SetDownloadProgress(double progress);
        void SetDownloadFinished(bool succeded);

        DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons messageBoxButton, MsgBoxIcon messageBoxIcon);
    }
}
