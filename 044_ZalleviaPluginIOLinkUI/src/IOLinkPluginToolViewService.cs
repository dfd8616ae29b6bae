/*
 * Builds the plug-in's context views (workspaces) and, while online, attaches a watch list sidebar
 * to the active workspace. The parameterization and diagnosis contexts are created once and cached
 * in _contexts, and the debug context is built lazily and added or removed whenever the messenger
 * reports a debug mode change. RegisterMessenger and DeregisterMessenger subscribe and unsubscribe
 * the same two handlers, one for debug mode and one for the connection dashboard's passive state,
 * which is pushed into every existing context. Workspace switches and online changes move the
 * WatchlistSidebar property between the right sidebar managers of the workspaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.WatchList;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;
using Zallevia.Plugin.IOLink.Common.Navigation;
using Zallevia.Plugin.IOLink.UI.Workspaces;
using MessageTypes = Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageTypes;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using SciChart.Core;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService;


namespace Zallevia.Plugin.IOLink.UI
{
    /// <summary>
    /// Tool view service for the IO-Link Plug-In.
    /// </summary>
    public class IOLinkPluginToolViewService : PluginToolViewService, INeedNavigationService
    {
        #region Fields

        /// <summary>
        /// The context views, that are displayed at the ContextSwitcher.
        /// </summary>
        private IEnumerable<ContextViewBase> _contexts;


        /// <summary>
        /// The debug context view, that is displayed at the ContextSwitcher.
        /// </summary>
        private ContextViewBase _debugContext;
        #endregion

        #region Properties

        /// <summary>
        /// Delegate that supplies the navigation service; it is the member required by
        /// INeedNavigationService.
        /// </summary>
        public Func<IToolNavigationService> NavigationService { get; set; }
        #endregion

        #region Initialize/Dispose

        /// <summary>
        /// Initializes a new instance of the <see cref="IOLinkPluginToolViewService"/> class.
        /// </summary>
        /// <param name="resolveNeeds">The delegate used to resolve not injected needs.</param>
        public IOLinkPluginToolViewService(Action<object> resolveNeeds) : base(resolveNeeds)
        {
        }

        #endregion
 
        /// <summary>
        /// Checks if the debug page is enabled.
        /// </summary>
        private bool IsDebugModeEnabled
        {
            get
            {
                // Defaults to false, so the result is false when Messenger is null or the reply
                // callback does not set it.
                var isDebugModeEnabled = false;
                Messenger?.SendRequest<bool>(
                        MessageTypes.Logic.IsDebugModeEnabledRequest,
                        this,
                        new RequestMessageArgs<bool>(r => isDebugModeEnabled = r));

                return isDebugModeEnabled;
            }
        }
        protected override void RegisterMessenger(IMessenger messenger)
        {
            // Base registrations come first; the two subscriptions below are added on top of them.
            base.RegisterMessenger(messenger);

            messenger?.Register<DataMessageArgs<bool>>(
                MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveChanged,
                OnIsConnectionDashboardPassiveChanged);

            messenger?.Register<DataMessageArgs<bool>>(
                MessageTypes.Logic.DebugModeChanged,
                HandleDebugModeChanged);

        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            // The same method groups used in RegisterMessenger are passed here, so the handlers
            // are matched and removed.
            base.DeregisterMessenger(messenger);

            messenger?.Deregister<DataMessageArgs<bool>>(
                MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveChanged,
                OnIsConnectionDashboardPassiveChanged);

            messenger?.Deregister<DataMessageArgs<bool>>(
                MessageTypes.Logic.DebugModeChanged,
                HandleDebugModeChanged);
        }

        private void HandleDebugModeChanged(object sender, DataMessageArgs<bool> boolMessageArgs)
        {
            // True adds the debug context, building it on first use; false removes it. The same
            // cached instance is toggled each time.
            if (boolMessageArgs.Data)
            {
                AddContext(DebugContext);
                return;
            }

            RemoveContext(DebugContext);
        }

        /// <summary>
        /// The debug context, created the first time debug mode is on.
        /// </summary>
        private ContextViewBase DebugContext
        {
            get
            {
                // Lazy creation means no debug workspace exists until debug mode is first on;
                // after that, the same instance is reused for every add and remove.
                if (_debugContext == null)
                {
                    var debugWorkspace = new DebugWorkspace(ResolveNeeds, "Debug", NavigationResources.NavigationKeys.DebugNavigationKey);
                    // Needs are resolved on the workspace before CreateContextView wraps it. The
                    // false passed next hides the connection dashboard for this context.
                    ResolveNeeds?.Invoke(debugWorkspace);
                    _debugContext = CreateContextView(debugWorkspace, false);
                }

                return _debugContext;
            }
        }

        public Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.GenericCustomSidebar<Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.WatchList.WatchListSidebarView, Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.WatchList.WatchListSidebarViewModel> WatchlistSidebar { get; set; }
        /// <summary>
        /// Creates the contexts.
        /// </summary>
        public void CreateContexts()
        {
            // Generate contexts only once!
            if (_contexts != null)
            {
                return;
            }

            // CreateToolContexts also returns the cache when it exists, so both paths yield the
            // same list.
            _contexts = CreateToolContexts();
        }

        /// <summary>
        /// Creates the different tool contexts.
        /// </summary>
        protected override IEnumerable<ContextViewBase> CreateToolContexts()
        {
            var temp = new List<ContextViewBase>();

            // Returns the cached list so repeated calls, from the base class or from
            // CreateContexts, never build duplicate workspaces.
            if (_contexts != null)
            {
                return _contexts;
            }

            var parameterizationWorkspace =
                new ParameterizationWorkspace(ResolveNeeds, LocalizedTexts.IOLinkParameterizationWorkspaceTitle, ParameterizationWorkspace.ContextKeyName);
            ResolveNeeds?.Invoke(parameterizationWorkspace);
            // Order of insertion is the order of the list: parameterization first, then diagnosis,
            // both with the connection dashboard shown.
            temp.Add(CreateContextView(parameterizationWorkspace, true));

            var diagnosisWorkspace = new DiagnosisWorkspace(
                ResolveNeeds,
                LocalizedTexts.IOLinkDiagnosisWorkspaceTitle,
                DiagnosisWorkspace.ContextKeyName);
            ResolveNeeds?.Invoke(diagnosisWorkspace);
            temp.Add(CreateContextView(diagnosisWorkspace, true));

            // Debug mode is checked only at creation time; later toggles go through
            // HandleDebugModeChanged instead of this list.
            if (IsDebugModeEnabled)
            {
                temp.Add(DebugContext);
            }

            // Storing the list here makes every later call return it unchanged.
            _contexts = temp;

            return temp;
        }

        private ContextViewBase CreateContextView(WorkspaceBase workspace, bool showConnectionDashboard)
        {
            var isPassive = false;
            // Each new context view starts with the passive state current at creation; later
            // changes arrive through OnIsConnectionDashboardPassiveChanged.
            Messenger.SendRequest<bool>(MessageTypes.ConnectionDashboard.IsConnectionDashboardPassiveRequest, this, new RequestMessageArgs<bool>(passive => isPassive = passive));
            return new ContextViewBase(workspace, showConnectionDashboard, isPassive);
        }

        private void OnIsConnectionDashboardPassiveChanged(object sender, DataMessageArgs<bool> dataMessageArgs)
        {
            // Before the contexts exist there is nothing to update, so the message is ignored.
            if (Contexts == null)
            {
                return;
            }

            // A snapshot is taken on the calling thread, so the background loop iterates a fixed
            // list rather than the live Contexts sequence.
            var contexts = Contexts.OfType<ContextViewBase>().ToList();

            // The property updates run on a thread-pool task and this handler returns without
            // waiting for them.
            System.Threading.Tasks.Task.Run(() =>
            {
                foreach (var context in contexts)
                {
                    context.IsConnectionDashboardPassiv = dataMessageArgs.Data;
                }
            });
        }

        #region UI
        protected override void WorkspaceChanged(string oldContextKey, string newContextKey)
        {
            base.WorkspaceChanged(oldContextKey, newContextKey);

            // Offline, no sidebar is moved. Online, the sidebar leaves the old workspace without
            // suspending it (false) and a new one is attached to the new workspace.
            if (IsOnline)
            {
                RemoveWatchlistSidebar(oldContextKey, false);
                AddWatchlistSidebar(newContextKey);
            }
        }

        protected override void IsOnlineChanged(bool isOnline)
        {
            base.IsOnlineChanged(isOnline);

            // Going online attaches the sidebar to the current page's workspace; with no active
            // page the key is null and AddWatchlistSidebar finds no match.
            if (isOnline)
            {
                AddWatchlistSidebar(CurrentActivePage?.ContextKey);
            }
            else
            {
                // Going offline removes the sidebar from every workspace, using the default
                // suspend value of true.
                var workspaces = Workspaces?.OfType<WorkspaceBase>();

                if (workspaces != null)
                {
                    foreach (var workspace in workspaces)
                    {
                        RemoveWatchlistSidebar(workspace.ContextKey);
                    }
                }
            }
        }

        private void AddWatchlistSidebar(string newContextKey)
        {
            // Null when Workspaces is null or no workspace has a matching context key.
            var workspace = Workspaces?.OfType<WorkspaceBase>().FirstOrDefault(x => x.ContextKey == newContextKey);

            // Cleared first so the property is null whenever no workspace matches. The later
            // insert is skipped in that case: the null-conditional call is not made and its
            // arguments, including WatchlistSidebar.IsVisible, are not evaluated.
            WatchlistSidebar = null;
            if (workspace != null)
            {
                // A new sidebar instance is created on every call, replacing the one held before.
                WatchlistSidebar = new GenericCustomSidebar<WatchListSidebarView, WatchListSidebarViewModel>(
                                        LocalizedTexts.WatchlistText, ResolveNeeds, "meter-fast", LocalizedTexts.WatchlistText, false);

                var watchlistViewModel = (WatchListSidebarViewModel)WatchlistSidebar.GetViewModel();
                // Needs must be resolved before InitializeAsync runs; the call result is not
                // awaited.
                ResolveNeeds(watchlistViewModel);

                watchlistViewModel.InitializeAsync();

                if (watchlistViewModel.WatchListControlViewModel != null)
                {
                    // The nested control view model gets its needs resolved only when the view
                    // model exposes one.
                    ResolveNeeds(watchlistViewModel.WatchListControlViewModel);
                }
            }

            // Don't use the manager, because. custom Sidebars are maintained separately
            workspace?.RightSidebarManager?.InsertSidebar(0, WatchlistSidebar, !WatchlistSidebar.IsVisible);
        }

        private void RemoveWatchlistSidebar(string oldContextKey, bool suspend = true)
        {
            // The same lookup by context key as in AddWatchlistSidebar. A missing workspace or
            // sidebar manager means nothing is removed.
            var workspace = Workspaces?.OfType<WorkspaceBase>().FirstOrDefault(x => x.ContextKey == oldContextKey);

            // Don't use the manager even to remove it, because. custom Sidebars are maintained separately
            workspace?.RightSidebarManager?.RemoveSidebar(WatchlistSidebar, suspend);
        }
        #endregion
    }
}
