using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Service for client code of plugins to request dialog functionality from the
    /// UI backend implementation.
    /// </summary>
    [UIService("HostDialogV1")]
    public interface IHostDialogService : IDisposable
    {
        /// <summary>
        /// Show a custom dialog.
        /// </summary>
        /// <param name="customDialog">Custom dialog data model.</param>
        /// <returns>Task to await.</returns>
        Task ShowCustomDialogAsync(ICustomDialog customDialog);

        /// <summary>
        /// Display a message box asynchronous.
        /// </summary>
        /// <param name="text">Message text</param>
        /// <param name="caption">Title text</param>
        /// <param name="icon">Icon to use.</param>
        /// <param name="buttons">List of buttons to use.</param>
        /// <returns>Id of the button that was pressed.</returns>
        Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, params DialogButton[] buttons);

        /// <summary>
        /// Show an open file dialog.
        /// </summary>
        /// <param name="openFileDialog">Open file dialog data model.</param>
        /// <returns>Dialog result.</returns>
        Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog);

        /// <summary>
        /// Show a save file dialog.
        /// </summary>
        /// <param name="saveFileDialog">Save file dialog data model.</param>
        /// <returns>Dialog result.</returns>
        Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog);

        /// <summary>
        /// Show a folder browser dialog.
        /// </summary>
        /// <param name="folderBrowserDialog">Folder browser dialog data model.</param>
        /// <returns>Dialog result.</returns>
        Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog);

        /// <summary>
        /// Show a progress dialog.
        /// </summary>
        /// <param name="progressDialog">Progress dialog data model.</param>
        /// <returns>Task to await.</returns>
        Task ShowProgressDialogAsync(IProgressDialog progressDialog);

        /// <summary>
        /// Do not use anymore. Show progress bar.
        /// Because of the backward compatibility to 2.3.3.0, this method can not be renamed.
        /// </summary>
#warning Do not use anymore. Method will be removed in a future release. Contact your Zallevia-contact for further details.
#pragma warning disable CS1591 // not mark Obsolete attribute because this change would break compatibility with 2.3.3.0
        Task ShowOverlayPageAsync(ViewReference view);
#pragma warning restore CS1591

        /// <summary>
        /// Do not use anymore. Hide progress bar.
        /// Because of the backward compatibility to 2.3.3.0, this method can not be renamed.
        /// </summary>
#warning Do not use anymore. Method will be removed in a future release. Contact your Zallevia-contact for further details.
#pragma warning disable CS1591 // not mark Obsolete attribute because this change would break compatibility with 2.3.3.0
        Task HideOverlayPageAsync();
#pragma warning restore CS1591
    }

    /// <summary>
    /// Service for client code of plugins to request dialog functionality from the
    /// UI backend implementation. This is the second revision of this interface.
    /// </summary>
    public interface IHostDialogService2 : IHostDialogService
    {
        /// <summary>
        /// Some UIs cannot display overlapping dialogs. This event gets triggered before a new dialog should be opened in the UI.
        /// </summary>
        event EventHandler DialogOpening;

        /// <summary>
        /// Some UIs cannot display overlapping dialogs. This event gets triggered after a dialog was closed in the UI.
        /// </summary>
        event EventHandler DialogClosed;
    }

    /// <summary>
    /// Service for client code of plugins to request dialog functionality from the
    /// UI backend implementation. This is the third revision of this interface.
    /// </summary>
    public interface IHostDialogService3 : IHostDialogService2
    {
        /// <summary>
        /// Show a custom dialog.
        /// </summary>
        /// <param name="customDialog">Custom dialog data model.</param>
        /// <param name="dialogId">Identifier of the dialog (used to store "don't show again" results).</param>
        /// <param name="dialogResultAction">Action to extract the dialog result. This is only necessary for the final
        /// ViewModel (e.g. a yes/no multiple choice navigation), that describes the dialog result.</param>
        /// <example>
        /// <code>
        /// var result = await HostDialogService.ShowCustomDialogAsync(this, id, () => SelectedNavigation?.Id.ToString("B"));
        /// </code>
        /// </example>
        /// <returns>Task to await with the dialog result.</returns>
        Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction);

        /// <summary>
        /// Display a message box asynchronous.
        /// </summary>
        /// <param name="text">Message text.</param>
        /// <param name="caption">Title text.</param>
        /// <param name="icon">Icon to use.</param>
        /// <param name="dialogId">Identifier of the dialog (used to store "don't show again" results). If no identifier is available, use an empty guid (e.g. "-".</param>
        /// <param name="buttons">List of buttons to use.</param>
        /// <returns>Id of the button that was pressed.</returns>
        Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons);
    }


    /// <summary>
    /// Service for client code of plugins to request dialog functionality from the
    /// UI backend implementation. This is the fourth revision of this interface.
    /// </summary>
    public interface IHostDialogService4 : IHostDialogService3
    {
        /// <summary>
        /// Display a message box asynchronous.
        /// </summary>
        /// <param name="message">Text to display in the message box.</param>
        /// <param name="caption">Title text of the dialog.</param>
        /// <param name="icon">Icon to use.</param>
        /// <param name="dialogId">Identifier of the dialog (used to store "don't show again" results). If no identifier is available, use an empty guid (e.g. "-".</param>
        /// <param name="buttons">List of buttons to use. If any of these buttons is pressed, the result will be stored (marked with a checkbox) and the buttons will not be shown for this dialogId the next time</param>
        /// <param name="nonRememberableButtons">Buttons that will be shown on every dialog. No result of the dialog will be saved. If any of these buttons 
        /// are pressed the dialog isn't  displayed the next time.</param>
        /// <returns>Id of the button that was pressed.</returns>
        Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons);

        /// <summary>
        /// Show a custom dialog.
        /// </summary>
        /// <param name="customDialog">Custom dialog data model.</param>
        /// <param name="dialogId">Identifier of the dialog (used to store "don't show again" results). If no identifier is available, use an empty guid (e.g. "-".</param>
        /// <param name="dialogResultAction">Action to extract the dialog result. This is only necessary for the final
        /// ViewModel (e.g. a yes/no multiple choice navigation), that describes the dialog result.</param>
        /// <param name="nonRememberableResults">If any of these results are the result of the dialog, nothing will be stored and the dialog will be shown again the next time.</param>
        /// <example>
        /// <code>
        /// var result = await HostDialogService.ShowCustomDialogAsync(this, id, () => SelectedNavigation?.Id.ToString("B"));
        /// </code>
        /// </example>
        /// <returns>Task to await with the dialog result.</returns>
        Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults);

        /// <summary>
        /// Display a message box asynchronous.
        /// </summary>
        /// <param name="message">Text to display in the message box.</param>
        /// <param name="caption">Title text of the dialog.</param>
        /// <param name="icon">Icon to use.</param>
        /// <param name="dialogId">Identifier of the dialog (used to store "don't show again" results).</param>
        /// <param name="buttons">List of buttons to use.</param>
        /// <param name="isReturningSavedResult">Specifies whether a stored "don't show again" result is returned.</param>
        /// <returns>Id of the button that was pressed.</returns>
        Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, bool isReturningSavedResult);

        /// <summary>
        /// Show a custom dialog.
        /// </summary>
        /// <param name="customDialog">Custom dialog data model.</param>
        /// <param name="dialogId">Identifier of the dialog (used to store "don't show again" results).</param>
        /// <param name="dialogResultAction">Action to extract the dialog result.</param>
        /// <param name="isReturningSavedResult">Specifies whether a stored "don't show again" result is returned.</param>
        /// <returns>Task to await with the dialog result.</returns>
        Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult);
    }

    /// <summary>
    /// Service for client code of plugins to request dialog functionality from the
    /// UI backend implementation. This is the fifth revision of this interface.
    /// </summary>
    public interface IHostDialogService5 : IHostDialogService4
    {
        /// <summary>
        /// Displays a modal (password) dialog box which runs the platform-specific 
        /// UI logic for modal dialog boxes (displaying them and exiting without blocking the calling thread).
        /// Will only provide information about the User event. Authentication checks need to be handled
        /// by the calling plug-in.
        /// </summary>
        /// <param name="message">Message to display.</param>
        /// <param name="caption">Dialog caption text.</param>
        /// <param name="icon">Dialog icon to display.</param>
        /// <returns>Task with tuple where the Item1 is the DialogResult and Item2 is the password.</returns>
        Task<(DialogResult result, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon);

        /// <summary>
        /// This new method will display a modal Password Dialog box which will run the platform-specific 
        /// UI logic for modal dialog boxes (displaying them and exiting without blocking the calling thread). 
        /// This extended Password Dialog window provides customisation for display, with the new Username field
        /// plus customisable: window title and info/error message.
        /// Will only provide information about the User event (OK/Cancel). Authentication checks need to be 
        /// handled for both parameters Username and Password by the calling plug-in. (This method is provided 
        /// for the requirement of internal authentication for Safety-Cat3 features).
        /// </summary>
        /// <param name="extendedPasswordDialog">Extended Password Dialog</param>
        /// <returns>Task with tuple where Item1 is the DialogResult, Item2 is the Username and Item3 is the Password</returns>
        Task<(DialogResult result, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog);
    }
}
