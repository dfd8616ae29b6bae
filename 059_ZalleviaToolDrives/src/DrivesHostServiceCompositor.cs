/*
 * Wraps a host dialog service so that each dialog call is passed on to it, and any fault in the
 * returned task is logged at fatal level through the messenger. Overlay pages are also tracked in
 * the tool's own user interface. Showing an overlay first marks the matching lazy-loading page,
 * and hiding one first removes it; only then is the host asked. Every dependency is read with
 * null-conditional access, so a missing host yields a null task instead of an exception.
 */
using System.Linq;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives
{
    public class DrivesHostServiceCompositor : IHostDialogService, INeedUserInterface, INeedMessenger
    {
        private readonly IHostDialogService _hostService;
        
        /// <summary>
        /// The host may be null; then every Show and Hide method returns null rather than a task.
        /// </summary>
        public DrivesHostServiceCompositor(IHostDialogService hostService)
        {
            _hostService = hostService;
        }

        public void Dispose()
        {
            _hostService?.Dispose();
        }

        public Task ShowCustomDialogAsync(ICustomDialog customDialog)
        {
            var task = _hostService?.ShowCustomDialogAsync(customDialog);
            // The continuation runs only when the host task faults. The original task is returned,
            // not the continuation, so callers still see the fault and the result.
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        private void TaskExceptionHandler(Task task)
        {
            // A faulted task holds an AggregateException, and only its first inner exception is
            // logged. For example, a wrapped InvalidOperationException is written as that
            // exception's own text.
            Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
        }

        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, params DialogButton[] buttons)
        {
            var task = _hostService?.ShowMessageDialogAsync(text, caption, icon, buttons);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog)
        {
            var task = _hostService?.ShowOpenFileDialogAsync(openFileDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
        {
            var task = _hostService?.ShowSaveFileDialogAsync(saveFileDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
        {
            var task = _hostService?.ShowFolderBrowserDialogAsync(folderBrowserDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
        {
            var task = _hostService?.ShowProgressDialogAsync(progressDialog);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public Task ShowOverlayPageAsync(ViewReference view)
        {
            IUserInterface userInterface = UserInterfaceRequestDelegate?.Invoke();

            // Pages are matched by object.Equals on their content. If no page's content equals the
            // view, the local overlay is left untouched, but the call still reaches the host.
            // PageList must not be null whenever an interface is returned.
            IPageLazyLoadingWrapper lazyLoadingWrapper = userInterface?.PageList.FirstOrDefault(x => Equals(x.Content, view));
            
            if (lazyLoadingWrapper != null)
            {
                userInterface.SetOverlayPage(lazyLoadingWrapper);
            }

            var task = _hostService?.ShowOverlayPageAsync(view);
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public Task HideOverlayPageAsync()
        {
            // The local overlay is cleared before the host is told, in the same order as
            // ShowOverlayPageAsync.
            UserInterfaceRequestDelegate?.Invoke()?.RemoveOverlayPage();

            var task = _hostService?.HideOverlayPageAsync();
            task?.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }
        public Zallevia.Tool.Sdk.Messenger.Interfaces.IMessenger Messenger { get; set; }
    }
}
