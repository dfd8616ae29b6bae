using System;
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

        // Written for this build: the login dialog the device services view (300) asks a device's user name and password with.

        /// <summary>
        /// Asks for a user name and a password; gives the pressed button's result and what was entered.
        /// </summary>
        Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog);

        /// <summary>
        /// Returns the id of the pressed button.
        /// </summary>
        Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons);
    }

    /// <summary>
    /// Settings and result of an open or save file dialog.
    /// </summary>
    // Written for this build: what the login dialog shows and gives back (300's ExtendedPasswordViewModel, 083's
    // SuiteExtendedPasswordDialogViewModel).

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
