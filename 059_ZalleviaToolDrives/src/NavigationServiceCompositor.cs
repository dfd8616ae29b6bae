/*
 * Wraps a host navigation service and runs each navigation on a pool thread. Help URIs go straight
 * to the host. For any other URI, if the tool's user interface shows an overlay page, a yes/no
 * message box is first raised through the messenger, and the thread blocks until the answer
 * arrives. Yes hides the overlay through the host dialog service and goes on navigating; No
 * cancels the navigation. Faults in the navigation task are logged as fatal.
 */
using System;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using DrivesMessenger = Zallevia.Tool.Drives.Interfaces.Messenger;

namespace Zallevia.Tool.Drives
{
    public class NavigationServiceCompositor : INavigationService, INeedUserInterface, IService, INeedMessenger, INeedInitialise
    {
        /// <summary>
        /// Compared with the start of the whole absolute URI, so a URI such as help:index bypasses
        /// the overlay prompt.
        /// </summary>
        private const string HelpUriStart = "help:";

        private INavigationService _hostService;

        public NavigationServiceCompositor(INavigationService hostService)
        {
            _hostService = hostService;
        }
        public void Dispose()
        {
            _hostService?.Dispose();
        }

        /// <summary>
        /// The returned task completes only after the host navigation, which is waited on
        /// synchronously inside Task.Run. A null uri faults the task, and the exception is logged.
        /// </summary>
        public Task NavigateToAsync(Uri uri)
        {
            Task navigationTask = Task.Run(() =>
            {
                if (uri.AbsoluteUri.StartsWith(HelpUriStart))
                {
                    _hostService?.NavigateToAsync(uri).Wait();
                    return;
                }

                UserInterfaceRequestDelegate?.Invoke();

                // Defaults to leaving, so without an overlay page the navigation always goes
                // ahead.
                bool leave = true;

                IPageLazyLoadingWrapper overlayPage = UserInterfaceRequestDelegate?.Invoke()?.CurrentOverlayPage;

                ManualResetEvent resetEvent;

                if (overlayPage != null)
                {
                    resetEvent = new ManualResetEvent(false);
                    
                    // Messenger must be set here. The dialog callback must call Set, or WaitOne
                    // below blocks this pool thread and the task never completes.
                    Messenger.SendRequest(DrivesMessenger.MessageTypeDefines.ShowMessageBoxDialog, new DrivesMessenger.RequestMessageBoxMessageArgs(
                        String.Format(Translation.NavigationServiceCloseOverlayPageMessageBoxHeader, overlayPage.Name),
                        String.Format(Translation.NavigationServiceCloseOverlayPageMessageBoxText, overlayPage.Name), DialogIcon.Question,
                        DialogButtons.YesNo,
                        dialogButton =>
                        {
                            if (dialogButton.Id == (int)Zallevia.SuiteUI.PlugInSide.Dialog.DialogButtonType.Yes)
                            {
                                // The hide is started but not awaited, so the host navigation
                                // below may begin before the overlay is gone.
                                HostServicesProvider?.GetHostDialogService()?.HideOverlayPageAsync();
                            }
                            else
                            {
                                // Written on the callback's thread. Calling Set after it lets the
                                // waiting thread read the value once WaitOne returns.
                                leave = false;
                            }

                            resetEvent.Set();
                        }, Zallevia.Tool.Sdk.Messenger.Interfaces.LoggingLevel.DEBUG, "ShowMessageBoxDialog: LEAVING ASSISTANT?"));

                    resetEvent.WaitOne();
                    resetEvent.Dispose();
                }

                if (leave)
                {
                    _hostService?.NavigateToAsync(uri).Wait();
                }
            });

            navigationTask.ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);

            return navigationTask;
        }

        private void TaskExceptionHandler(Task task)
        {
            Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
        }

        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }
        public Zallevia.Tool.Sdk.Messenger.Interfaces.IMessenger Messenger { get; set; }
        public void Initialise()
        {
        }
        public IHostServicesProvider HostServicesProvider { get; set; }
        public ITranslationContainer TranslationContainer { get; set; }
    }
}
