using Zallevia.Plugin.Contract.Annotations;
using System;
using System.Threading.Tasks;

namespace Zallevia.SuiteUI.Contract.Navigation
{
    /// <summary>
    /// Service for navigation from inside plugins.
    /// Attention: This service does not access any states nor method of the host!
    /// Is a service without life-cycle control. If you implement this in a ViewModel please
    /// call Dispose on this service if your ViewModel object is disconnected (if your ViewModel
    /// implements IDisposable, free this service in your IDisposable.Dispose method).
    /// </summary>
    [UIService("NavigationV1")]
    public interface INavigationService : IDisposable
    {
        /// <summary>
        /// Asynchronous navigation of the host to a specific view URI (e.g. "/Workspace.Standard/Ctrl").
        /// Please note that this service is transient and UI, browser and process independent.
        /// Make sure you have no references to a host object left because of your navigation target could be a
        /// completely new process and load and reload again (especially if navigating to untrusted external targets that get in-proc-navigated
        /// inside the host's main process first but immediately force a new process to start outside of the host's main process).
        /// </summary>
        /// <param name="uri">URI for navigation.</param>
        /// <returns>Async-Task.</returns>
        Task NavigateToAsync(Uri uri);
    }
}
