using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using JetBrains.Annotations;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Passes view requests through to the wrapped provider and keeps weak references to embedded
    /// HwndHost controls, so that those whose owning tool has died can be disposed.
    /// </summary>
    public class WpfViewProviderServiceWrapper : LoggingWrapper<IWpfViewProviderService>, IWpfViewProviderService, IDisposable
    {
        [NotNull] private readonly UIContext _uiContext;
        /// <summary>
        /// Weak references leave it to WPF when a control is collected; dead entries are dropped
        /// the next time the list is checked. Guarded by locking the list itself.
        /// </summary>
        [NotNull] private readonly List<WeakReference<HwndHost>> _remoteControls;

        public WpfViewProviderServiceWrapper(IWpfViewProviderService viewProvider, WrapperContext context,
            UIContext uiContext)
            : base(viewProvider, context)
        {
            _uiContext = uiContext;
            _remoteControls = new List<WeakReference<HwndHost>>();
            // Unsubscribed in Dispose; without that, the static event keeps this wrapper alive.
            ToolHelper.ToolDied += ToolManager_ToolDied;
        }

        private void ToolManager_ToolDied(object sender, ToolManagement.ToolDiedEventArgs e)
        {
            // Perhaps the removed tool was the owner of a remote control.
            // Walk through the list of live remote controls and kill those, whose host is not alive.
            ValidateRemoteControls();
        }

        private void ValidateRemoteControls()
        {
            // Runs on the UI dispatcher because HwndHost controls belong to the UI thread; the
            // caller does not wait for the check to finish.
            _uiContext.Dispatcher.InvokeAsync(() =>
            {
                lock (_remoteControls)
                {
                    // Iterates a copy because entries are removed from the list inside the loop.
                    foreach (var remote in _remoteControls.ToArray())
                    {
                        if (remote.TryGetTarget(out var control))
                        {
                            // Controls that still validate stay in the list.
                            if (control.Validate())
                                continue;
                            // Dispose goes through SafeInvoke because the control's remote side
                            // may already be gone.
                            RemotingHelper.SafeInvoke(() => control.Dispose());
                        }

                        // Reached both for collected targets and for disposed controls, so either
                        // one leaves the list.
                        _remoteControls.Remove(remote);
                    }
                }
            });
        }

        /// <summary>
        /// Logs through the base class, then returns true for every exception.
        /// </summary>
        protected override bool HandleExceptionImpl(Exception ex, IWpfViewProviderService wrappedTool)
        {
            base.HandleExceptionImpl(ex, wrappedTool);
            return true;
        }

        #region Implementation of IDisposable

        /// <summary>
        ///     Releases the wrapped object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Actually releases the remoting object.
        /// </summary>
        /// <param name="disposing"><c>true</c>, if called from Dispose(), <c>false</c> otherwise.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The remote provider is released through SafeInvoke, so a dead tool does not stop the
            // event unsubscription below.
            SafeInvoke(viewProvider => viewProvider.Dispose());
            ToolManagement.ToolHelper.ToolDied -= ToolManager_ToolDied;
        }

        #endregion

        #region Implementation of IWpfViewProviderService

        /// <summary>
        ///     Returns a remote FrameworkElement. This object is still fully controlled by the engineering tool
        ///     but marshalled as a FrameworkElement. Controls are using <see cref="HwndHost" /> internally, WPF
        ///     elements will be marshalled by value.
        /// </summary>
        /// <param name="guid">ID of the object, whose view needs to be created.</param>
        /// <param name="backgroundColor">Back ground color of the control in Argb format</param>
        public async Task<FrameworkElement> GetViewAsync(Guid guid, uint backgroundColor)
        {
            var result = await SafeInvokeAsync(
                viewProvider => viewProvider.GetViewAsync(guid, backgroundColor));

            // Only HwndHost results are tracked; WPF elements marshalled by value have no remote
            // window to clean up.
            if (result is HwndHost hwnd)
                lock (_remoteControls)
                {
                    _remoteControls.Add(new WeakReference<HwndHost>(hwnd));
                }

            return result;
        }

        /// <summary>
        ///     Suspends the view identified by the given GUID, if it is active.
        /// </summary>
        public Task SuspendViewAsync(Guid guid)
        {
            return SafeInvokeAsync(viewProvider => viewProvider.SuspendViewAsync(guid));
        }

        /// <summary>
        ///     Resumes the view identified by the given GUID, if it is suspended.
        /// </summary>
        public Task ResumeViewAsync(Guid guid)
        {
            return SafeInvokeAsync(viewProvider => viewProvider.ResumeViewAsync(guid));
        }

        /// <summary>
        ///     Disposes the view identified by the given GUID.
        /// </summary>
        public async Task DisposeViewAsync(Guid guid)
        {
            await SafeInvokeAsync(viewProvider => viewProvider.DisposeViewAsync(guid));
            // A view that was just disposed may leave a control that no longer validates, so the
            // list is checked again afterwards.
            ValidateRemoteControls();
        }

        #endregion
    }
}
