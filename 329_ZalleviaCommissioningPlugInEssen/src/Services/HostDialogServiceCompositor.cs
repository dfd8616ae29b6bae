using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services
{
    /// <summary>
    /// Compositor class for HostDialogService used by dialogs.
    /// </summary>
    public class HostDialogServiceCompositor : DisposableBase, IToolHostDialogService, IHostDialogService2, INeedOverlayPageManager, INeedMessenger
    {
        /// <summary>
        /// Owned by this instance: DisposeManaged disposes it, so the host service must not be
        /// shared with another owner that also disposes it.
        /// </summary>
        private readonly IHostDialogService4 _hostService;

        /// <summary>
        /// Initializes a new instance of the <see cref="HostDialogServiceCompositor"/> class for the specified host service.
        /// </summary>
        /// <param name="hostService">The host service. Null is not allowed.</param>
        /// <exception cref="ArgumentNullException">Raised when hostService is null.</exception>
        public HostDialogServiceCompositor(IHostDialogService4 hostService)
        {
            // The null check runs before the event subscriptions below, so a null host fails with
            // ArgumentNullException instead of a NullReferenceException.
            _hostService = hostService ?? throw new ArgumentNullException(nameof(hostService));
            // The host events are re-raised through this instance so that subscribers never need a
            // reference to the host service. The handlers are never unsubscribed, so the host
            // keeps this instance reachable for as long as it lives.
            _hostService.DialogClosed += OnDialogClosed;
            _hostService.DialogOpening += OnDialogOpening;
        }

        /// <summary>
        /// Gets or sets the optional messenger which supports logging.
        /// </summary>
        public IMessenger Messenger { get; set; }
        
        /// <summary>
        /// Occurs when the host service reports that a dialog is opening.
        /// </summary>
        public event EventHandler DialogOpening;
        
        /// <summary>
        /// Occurs when the host service reports that a dialog has been closed.
        /// </summary>
        public event EventHandler DialogClosed;

        /// <summary>
        /// Gets or sets the optional OverlayPageManager
        /// </summary>
        public Func<IOverlayPageManager> OverlayPageManager { get; set; }

        /// <summary>
        /// Shows a custom dialog asynchronously.
        /// </summary>
        /// <param name="customDialog">The custom dialog.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task ShowCustomDialogAsync(ICustomDialog customDialog)
        {
            // The continuation only logs a fault; the same task is returned, so callers that await
            // it still see the exception.
            var task = _hostService?.ShowCustomDialogAsync(customDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows a message dialog asynchronously.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="buttons">The buttons.</param>
        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, 
            params DialogButton[] buttons)
        {
            var task = _hostService?.ShowMessageDialogAsync(text, caption, icon, buttons);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }


        /// <summary>
        /// Shows an open file dialog asynchronous.
        /// </summary>
        /// <param name="openFileDialog">The open file dialog.</param>
        /// <returns>Task of the asynchronous operation.</returns>
        public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog)
        {
            var task = _hostService?.ShowOpenFileDialogAsync(openFileDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows a save file dialog asynchronous.
        /// </summary>
        /// <param name="saveFileDialog">The save file dialog.</param>
        /// <returns>Task of the asynchronous operation.</returns>
        public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
        {
            var task = _hostService?.ShowSaveFileDialogAsync(saveFileDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows a folder browser dialog asynchronous.
        /// </summary>
        /// <param name="folderBrowserDialog">The folder browser dialog.</param>
        /// <returns>Task of the asynchronous operation.</returns>
        public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
        {
            var task = _hostService?.ShowFolderBrowserDialogAsync(folderBrowserDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows a progress dialog asynchronously.
        /// </summary>
        /// <param name="progressDialog">The progress dialog.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
        {
            var task = _hostService?.ShowProgressDialogAsync(progressDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows an overlay dialog asynchronously.
        /// </summary>
        /// <param name="view">The View which should be shown as overlay page.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task ShowOverlayPageAsync(ViewReference view)
        {
            // The overlay page manager is told about the new page before the host shows it, so a
            // navigation request arriving meanwhile already sees this page as open.
            OverlayPageManager?.Invoke()?.OverlayPageChanged(view);
            var task = _hostService?.ShowOverlayPageAsync(view);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Hides overlay dialog asynchronously.
        /// </summary>
        /// <returns>Task of the asynchronous task.</returns>
        public Task HideOverlayPageAsync()
        {
            // A default ViewReference is passed to mark that no overlay page is open; the manager
            // is updated before the host hides the page.
            OverlayPageManager?.Invoke()?.OverlayPageChanged(default(ViewReference));
            var task = _hostService?.HideOverlayPageAsync();
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows the custom dialog asynchronous.
        /// </summary>
        /// <param name="customDialog">The custom dialog.</param>
        /// <param name="dialogId">The dialog identifier.</param>
        /// <param name="dialogResultAction">The dialog result action.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction)
        {
            // Unlike the overloads above, this one dereferences _hostService without a null check.
            // The constructor guarantees it is non-null, so the result is the same.
            var task = _hostService.ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows a message dialog asynchronously.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="dialogId">The dialog identifier.</param>
        /// <param name="buttons">The buttons.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons)
        {
            var task = _hostService.ShowMessageDialogAsync(text, caption, icon, dialogId, buttons);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }
        
        /// <summary>
        /// Shows a message dialog asynchronously. If buttons are specified which should not be remembered (see nonRememberableButtons) 
        /// the individual dialog answer is returned.
        /// </summary>
        /// <param name="message">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="dialogId">The dialog identifier.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="nonRememberableButtons">Buttons which can not be remembered. If you press one of these 
        /// buttons the answer won't be recognized and the dialog might appear twice.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons)
        {
            var task = _hostService.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, nonRememberableButtons);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows the custom dialog asynchronous.
        /// </summary>
        /// <param name="customDialog">The custom dialog.</param>
        /// <param name="dialogId">The dialog identifier.</param>
        /// <param name="dialogResultAction">The dialog result action.</param>
        /// <param name="nonRememberableResults">Custom dialog results which should not be remembered.</param>
        public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults)
        {
            var task = _hostService.ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction, nonRememberableResults);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows the message dialog asynchronous.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="dialogId">The dialog identifier.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="isReturningSavedResult">If true the last recent saved result is returned.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId,
            DialogButton[] buttons, bool isReturningSavedResult)
        {
            var task = _hostService.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, isReturningSavedResult);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Shows the custom dialog asynchronous.
        /// </summary>
        /// <param name="customDialog">The custom dialog.</param>
        /// <param name="dialogId">The dialog identifier.</param>
        /// <param name="dialogResultAction">The dialog result action.</param>
        /// <param name="isReturningSavedResult">If true the last recent saved result is returned.</param>
        /// <returns>Task of the asynchronous task.</returns>
        public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult)
        {
            var task = _hostService.ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction, isReturningSavedResult);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }
            
        /// <summary>
        /// Forwards with the host's sender and arguments unchanged, so subscribers see the host as
        /// the source.
        /// </summary>
        private void OnDialogClosed(object sender, EventArgs eventArgs)
        {
            DialogClosed?.Invoke(sender, eventArgs);
        }

        private void OnDialogOpening(object sender, EventArgs eventArgs)
        {
            DialogOpening?.Invoke(sender, eventArgs);
        }

        /// <summary>
        /// Disposes the managed resources.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            
            // The base cleanup runs first and the host service is disposed last.
            _hostService?.Dispose();
        }

        /// <summary>
        /// Central Task Exception handling for this class for Tasks which are async void.
        /// It will log the exception and won't throw it further.
        /// </summary>
        /// <param name="task">The failed task.</param>
        protected void TaskExceptionHandler(Task task)
        {
            // Only the first inner exception is logged, so for an AggregateException holding
            // several faults the others are dropped. When no messenger or logger is set, the fault
            // is observed but nothing is logged.
            Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
        }
    }
}
