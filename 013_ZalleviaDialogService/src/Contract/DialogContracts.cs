using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zallevia.DialogService
{
    /// <summary>
    /// Shows the suite's dialogs.
    /// </summary>
    public interface IDialogService
    {
        Task ShowCustomDialogAsync(ICustomDialog customDialog);

        Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog);

        Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog);

        Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog);

        Task ShowProgressDialogAsync(IProgressDialog progressDialog);

        /// <summary>
        /// Asks for a user name and a password; gives the pressed button's result and what was entered.
        /// </summary>
        Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog);

        /// <summary>
        /// Returns the id of the pressed button.
        /// </summary>
        Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons);

        /// <summary>
        /// Raised before a dialog is shown.
        /// </summary>
        event EventHandler DialogOpening;

        /// <summary>
        /// Raised after a dialog was closed.
        /// </summary>
        event EventHandler DialogClosed;

        /// <summary>
        /// A message dialog the user can deactivate ("don't show again") under <paramref name="dialogId"/>: while it is
        /// deactivated, the stored button id is returned without showing it. An empty id shows the dialog each time.
        /// </summary>
        Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons);

        /// <summary>
        /// As the overload before; a press of one of <paramref name="nonRememberableButtons"/> is never stored.
        /// </summary>
        Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons);

        /// <summary>
        /// As the deactivatable message dialog; while it is deactivated, the stored button id is returned when
        /// <paramref name="isReturningSavedResult"/> is set, else null.
        /// </summary>
        Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons);

        /// <summary>
        /// Asks for a password; gives the pressed button's result and the entered password.
        /// </summary>
        Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon);

        /// <summary>
        /// A custom dialog the user can deactivate under <paramref name="dialogId"/>; its result is what
        /// <paramref name="dialogResultAction"/> gives when it closes, and the stored one while it is deactivated.
        /// </summary>
        Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction);

        /// <summary>
        /// As the overload before; none of <paramref name="nonRememberableResults"/> is stored.
        /// </summary>
        Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults);

        /// <summary>
        /// As the deactivatable custom dialog; while it is deactivated, the stored result is returned when
        /// <paramref name="isReturningSavedResult"/> is set, else null.
        /// </summary>
        Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult);

        /// <summary>
        /// Greys the main windows while a dialog is open.
        /// </summary>
        void ShowGrayScreenOverlay();

        /// <summary>
        /// Takes the grey away again once no dialog window is open.
        /// </summary>
        void HideGrayScreenOverlay();
    }

    /// <summary>
    /// Text, preset user name and password and look of a login dialog; the dialog writes the entered values back.
    /// </summary>
    public interface IExtendedPasswordDialog
    {
        string Message { get; }
        string Caption { get; }
        string Username { get; set; }
        string Password { get; set; }
        DialogIcon? Icon { get; }
        bool IsCloseButtonVisible { get; }
    }

    /// <summary>
    /// Settings and result of an open or save file dialog.
    /// </summary>
    public interface IFileDialog
    {
        bool AddExtension { get; set; }
        bool CheckFileExists { get; set; }
        bool CheckPathExists { get; set; }
        string DefaultExt { get; set; }
        string FileName { get; set; }
        string[] FileNames { get; set; }
        string Filter { get; set; }
        int FilterIndex { get; set; }
        string InitialDirectory { get; set; }
        string Title { get; set; }
        bool Multiselect { get; set; }
        bool OverwritePrompt { get; set; }
    }

    /// <summary>
    /// Settings and result of a folder browser dialog.
    /// </summary>
    public interface IFolderBrowserDialog
    {
        string SelectedPath { get; set; }
        string InitialDirectory { get; set; }
        string Title { get; set; }
    }

    /// <summary>
    /// A dialog showing any content (a view model the view is found for). It closes when
    /// <see cref="ClosingRequired"/> is raised.
    /// </summary>
    public interface ICustomDialog
    {
        string Caption { get; set; }
        object Content { get; set; }
        bool IsCloseButtonVisible { get; set; }
        DialogStyle DialogStyle { get; set; }
        DialogIcon? Icon { get; set; }
        void FireClosingRequired();
        event EventHandler ClosingRequired;
    }

    /// <summary>
    /// A progress dialog; it closes when <see cref="Completed"/> is raised.
    /// </summary>
    public interface IProgressDialog : INotifyPropertyChanged
    {
        string Caption { get; set; }
        string Message { get; set; }
        double ProgressPercent { get; set; }
        bool IsProgressVisible { get; set; }
        ICommand CancelCommand { get; set; }
        bool IsCancelCommandVisible { get; set; }
        bool HasCompleted { get; }
        void FireCompleted();
        event EventHandler Completed;
    }
}
