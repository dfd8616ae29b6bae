/*
 * Defines the restore dialog's view. The caller pushes status text, log lines, two progress values
 * and the button state into it, and it raises OnStart, a cancelable OnClose and
 * OptionSelectionChanged.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Restore
{
    public interface IRestoreGui : IDialogView, IEditorService
    {
        void Initialize();

        void SetProgressStatusText(string text);
        void AddLogMessage(string text);
        /// <summary>
        /// Takes overall and sub progress as doubles, and the interface fixes no range.
        /// </summary>
        void UpdateProgressBars(double progress, double subProgress);

        void SetButtonState(bool enabled);
        DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons messageBoxButton, MsgBoxIcon messageBoxIcon);

        event EventHandler<EventArgs> OnStart;
        event EventHandler<System.ComponentModel.CancelEventArgs> OnClose;
        event EventHandler<EventArgs> OptionSelectionChanged;
    }
}
