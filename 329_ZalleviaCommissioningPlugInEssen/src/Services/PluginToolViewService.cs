/*
 * Base class for plugin tool views that keeps a list of context views, which InitializeAsync
 * builds once from the subclass's CreateToolContexts. Online state set on the service is pushed to
 * the existing contexts, and assigning a messenger swaps it through the register and deregister
 * hooks. ContextChanged offers a navigation URL to each workspace in turn and makes the page of
 * the first workspace that accepts it the current page, sending messages when the page or its
 * context key changes. Suspend, resume, dispose and lookup by view guid are forwarded to the
 * workspaces and stop at the first one that handles the guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services
{
    /// <summary>
    ///     Provides a base class for custom tools.
    /// </summary>
    public abstract class PluginToolViewService : DisposableBase, IPluginToolViewService
    {
        /// <summary>
        /// Null until InitializeAsync has run and CreateToolContexts returned a sequence; while
        /// null, AddContext returns false and Contexts and Workspaces return null.
        /// </summary>
        private IList<ContextViewBase>? _contexts;
        private IMessenger? _messenger;

        private bool _isOnline;
        /// <summary>
        /// Changed only through the private CurrentActivePage setter, so every change goes through
        /// its resume, message and hook logic.
        /// </summary>
        private IPluginPage? _currentActivePage;

        #region Constructor

        /// <summary>
        /// The delegate is only stored here, for derived classes to use through ResolveNeeds.
        /// </summary>
        protected PluginToolViewService(Action<object> resolveNeeds)
        {
            ResolveNeeds = resolveNeeds;
        }

        #endregion Constructor

        #region Virtual implementation projected by resolver interface

        /// <summary>
        ///     Resolves the INeedMessenger interfaces
        /// </summary>
        protected Action<object> ResolveNeeds { get; }

        /// <summary>
        ///     Gets/sets the online state.
        /// </summary>
        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                // Skipping unchanged values keeps contexts and the IsOnlineChanged hook from being
                // notified repeatedly for the same state.
                if (_isOnline == value)
                {
                    return;
                }

                _isOnline = value;

                // Before initialization only the field is updated, because there are no contexts
                // yet to pass the value to.
                if (_contexts != null)
                {
                    foreach (var context in _contexts)
                    {
                        context.SetIsOnline(value);
                    }
                }

                // The hook runs after every existing context has received the new state.
                IsOnlineChanged(_isOnline);
            }
        }

        #endregion Virtual implementation projected by resolver interface

        #region Feature methods to be overridden and NOT protected within the resolver interface

        protected virtual void IsOnlineChanged(bool isOnline) { }

        #endregion Feature methods to be overridden and NOT protected within the resolver interface

        #region Public properties and methods


        public IMessenger? Messenger
        {
            get { return _messenger; }
            set
            {
                // The old messenger is deregistered before the new one is stored. Assigning the
                // same instance again deregisters and then re-registers it, and assigning null
                // only detaches.
                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }
                _messenger = value;
                if (_messenger != null)
                {
                    RegisterMessenger(_messenger);
                }
            }
        }

        protected virtual void RegisterMessenger(IMessenger messenger) { }

        protected virtual void DeregisterMessenger(IMessenger messenger) { }

        /// <summary>
        /// Set only after the contexts were created and the event raised; if either throws it stays
        /// false, so a later InitializeAsync call tries again.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        ///     This event is triggered when IToolView.Contexts collection has changed and has to be re-read.
        /// </summary>
        public event EventHandler? ContextCollectionChanged;

        public bool AddContext(ContextViewBase context)
        {
            if (context == null)
            {
                return false;
            }

            // Contexts cannot be added before initialization, and an item already in the list, as
            // judged by Contains, is rejected without raising the event.
            if (_contexts == null || _contexts.Contains(context))
            {
                return false;
            }

            _contexts.Add(context);
            SendContextCollectionChanged();
            return true;
        }

        public bool RemoveContext(ContextViewBase context)
        {
            // The change event is raised even when nothing was removed or the list is still null,
            // so listeners re-read Contexts after every call.
            var sucess = _contexts?.Remove(context) ?? false;
            SendContextCollectionChanged();
            return sucess;
        }

        protected abstract IEnumerable<ContextViewBase> CreateToolContexts();

        /// <summary>
        /// Passes no URL to SetCurrentPage, which therefore skips the workspace search; failures
        /// are logged through the messenger and rethrown.
        /// </summary>
        public void LostContext()
        {
            try
            {
                SetCurrentPage(null);
            }
            catch (Exception exception)
            {
                Messenger?.Logger?.Error(exception.GetExceptionPlot());
                throw;
            }
        }
        #endregion Public properties and methods

        #region IToolView implementation

        /// <summary>
        /// ToArray hands out a snapshot, so callers do not enumerate the internal list while
        /// AddContext or RemoveContext changes it.
        /// </summary>
        public IEnumerable<IContextView>? Contexts => _contexts?.ToArray();

        /// <summary>
        /// The projection is lazy and reads the list when it is enumerated, which is why the
        /// methods below call ToList on it first.
        /// </summary>
        public IEnumerable<object>? Workspaces => _contexts?.Select(x => x.WorkspaceInstance);

        public Task InitializeAsync()
        {

            // The work runs on a thread pool thread, so CreateToolContexts and the
            // ContextCollectionChanged handlers run off the caller's thread.
            return Task.Run(() =>
                            {
                                try
                                {
                                if (IsInitialized)
                                {
                                    return;
                                }

                                // A null result from CreateToolContexts leaves _contexts null, but
                                // the event is still raised and IsInitialized still becomes true.
                                _contexts = CreateToolContexts()?.ToList();
                                SendContextCollectionChanged();

                                IsInitialized = true;

                                }
                                catch (Exception exception)
                                {
                                    Messenger?.Logger?.Error(exception.GetExceptionPlot());
                                    throw;
                                }
                            });

        }

        public void ContextChanged(string navigationUrl)
        {
            try
            {

                SetCurrentPage(navigationUrl);

            }
            catch (Exception exception)
            {
                Messenger?.Logger?.Error(exception.GetExceptionPlot());
                throw;
            }
        }

        /// <summary>
        /// An exception from a handler is logged and rethrown, so it reaches the caller of
        /// AddContext, RemoveContext or InitializeAsync.
        /// </summary>
        private void SendContextCollectionChanged()
        {
            try
            {

                ContextCollectionChanged?.Invoke(this, EventArgs.Empty);

            }
            catch (Exception exception)
            {
                Messenger?.Logger?.Error(exception.GetExceptionPlot());
                throw;
            }
        }

        private void SetCurrentPage(string? navigationUrl)
        {
            // The key is read before any change so it can be compared with the key of the page
            // chosen below.
            var oldContext = CurrentActivePage?.ContextKey;

            if (navigationUrl != null)
            {
                // Only workspaces of type WorkspaceBase are asked. The first one whose
                // SetCurrentPage returns true supplies the page; if workspaces A and B would both
                // accept the URL, A's page is used. If none accepts, newPage stays null and the
                // current page is cleared.
                var workspaces = Workspaces?.OfType<WorkspaceBase>().ToList();
                IPluginPage? newPage = null;

                if (workspaces != null)
                {
                    foreach (var workspaceBase in workspaces)
                    {
                        if (workspaceBase.SetCurrentPage(navigationUrl))
                        {
                            newPage = workspaceBase.CurrentActivePage;
                            break;
                        }
                    }
                }

                CurrentActivePage = newPage;
            }

            // WorkspaceChanged is sent only when the context key differs. A move between two pages
            // with the same key sends only the CurrentPageKeyChanged message from the setter,
            // which is always sent first.
            if (oldContext != CurrentActivePage?.ContextKey)
            {
                Messenger?.Send(
                    PlugInEssentialsMessageTypeDefines.WorkspaceChanged,
                    this,
                    new ChangedMessageArgs<string>(
                                                   oldContext,
                                                   CurrentActivePage?.ContextKey,
                                                   LoggingLevel.Debug,
                                                   nameof(PlugInEssentialsMessageTypeDefines.WorkspaceChanged)));

                WorkspaceChanged(oldContext, CurrentActivePage?.ContextKey);
            }
        }

        protected virtual void WorkspaceChanged(string? oldContextKey, string? newContextKey) { }

        #endregion IToolView implementation

        public IPluginPage? CurrentActivePage
        {
            get { return _currentActivePage; }
            private set
            {
                // Comparing interface references means only assigning a different object counts as
                // a change.
                if (_currentActivePage == value)
                {
                    return;
                }

                var oldPage = _currentActivePage;
                _currentActivePage = value;

                // A page flagged ForceResume is resumed on activation; the returned task is not
                // awaited, so the setter goes on without waiting for the resume to finish.
                if (_currentActivePage is { ForceResume: true })
                {
                    ((IViewContainer)_currentActivePage)?.ResumeAsync();
                }

                // The message carries the new page's navigation URL, or null when the page was
                // cleared.
                Messenger?.Send(
                    PlugInEssentialsMessageTypeDefines.CurrentPageKeyChanged,
                    this,
                    new DataMessageArgs<string?>(
                                                 _currentActivePage?.NavigationUrl,
                                                 LoggingLevel.Debug,
                                                 nameof(PlugInEssentialsMessageTypeDefines.CurrentPageKeyChanged)));

                // The hook receives both pages after the message has been sent.
                CurrentActivePageChanged(oldPage, value);
            }
        }

        protected virtual void CurrentActivePageChanged(IPluginPage? oldPage, IPluginPage? newPage) { }

        /// <summary>
        /// Workspaces are awaited one at a time in list order, and the loop stops at the first one
        /// that reports success; if none does, or there are no contexts, the result is false.
        /// </summary>
        public async Task<bool> SuspendViewAsync(Guid guid)
        {
            var success = false;
            var workspaces = Workspaces?.OfType<WorkspaceBase>().ToList();
            if (workspaces != null)
            {
                foreach (var workspace in workspaces)
                {
                    if (workspace != null && await workspace.SuspendViewAsync(guid))
                    {
                        success = true;
                        break;
                    }
                }
            }

            if (success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Follows the same first-match search as SuspendViewAsync, calling ResumeViewAsync on each
        /// workspace instead.
        /// </summary>
        public async Task<bool> ResumeViewAsync(Guid guid)
        {

            var success = false;

            var workspaces = Workspaces?.OfType<WorkspaceBase>().ToList();
            if (workspaces != null)
            {
                foreach (var workspace in workspaces)
                {
                    if (workspace != null && await workspace.ResumeViewAsync(guid))
                    {
                        success = true;
                        break;
                    }
                }
            }

            if (success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same first-match search, so only the first workspace that reports disposing the
        /// view is counted.
        /// </summary>
        public async Task<bool> DisposeViewAsync(Guid guid)
        {
            var success = false;

            var workspaces = Workspaces?.OfType<WorkspaceBase>().ToList();
            if (workspaces != null)
            {
                foreach (var workspace in workspaces)
                {
                    if (workspace != null && await workspace.DisposeViewAsync(guid))
                    {
                        success = true;
                        break;
                    }
                }
            }

            if (success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first non-null view in workspace order, or null; OfType has already dropped
        /// null entries, so each workspace can be called directly.
        /// </summary>
        public object? GetView(Guid guid)
        {
            object? result = null;

            var workspaces = Workspaces?.OfType<WorkspaceBase>().ToList();

            if (workspaces != null)
            {
                foreach (var workspace in workspaces)
                {
                    var view = workspace.GetView(guid);
                    if (view != null)
                    {
                        result = view;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
