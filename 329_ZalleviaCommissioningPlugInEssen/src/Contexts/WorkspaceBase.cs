/*
 * WorkspaceBase is an abstract workspace that owns a page manager, two sidebar managers and a
 * toolbar menu, all created in Initialize and each passed to the resolve-needs callback so
 * dependencies can be injected. It pushes the online state down to every child and re-raises their
 * validation, sidebar-list and selection events as its own. View calls for get, resume, suspend
 * and dispose are routed by GUID to the first owner that claims the view, checked in the order
 * page manager, left sidebars, right sidebars, menu. Derived classes provide the menu, sidebars
 * and page navigation through abstract hooks, and can react to online changes, messenger
 * registration and active page changes through virtual hooks. GetView and the async view methods
 * use the managers without null checks, so they need Initialize to have run and DisposeManaged not
 * to have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.SuiteUI.Contract.ToolView;

using JetBrains.Annotations;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts
{
    /// <inheritdoc />
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public abstract class WorkspaceBase : ObservableBase, IPluginWorkspace
    {
        /// <inheritdoc />
        private IMessenger _messenger;

        /// <summary>
        /// <see cref="IPageManager"/>
        /// </summary>
        private IPageManager _pageManager;

        /// <summary>
        /// <see cref="ISidebarManager"/>
        /// </summary>
        private ISidebarManager _rightSidebarManager;

        /// <summary>
        /// <see cref="ISidebarManager"/>
        /// </summary>
        private ISidebarManager _leftSidebarManager;

        /// <summary>
        /// Last stored online state, compared in the IsOnline setter to decide whether a change is
        /// raised.
        /// </summary>
        private bool _isOnline;
        private PlugInEssentials.Interfaces.AutomationSuite.IPluginPage _currentActivePage;
        /// <summary>
        /// True only while SelectedLeftSidebar is assigning a selection to the left manager; a
        /// nested set during that time raises SelectedSidebarsChanged instead of applying the value
        /// again.
        /// </summary>
        private bool _isInLeftSidebarApply;
        private bool _isInRightSidebarApply;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceBase"/> class.
        /// </summary>
        protected WorkspaceBase([CanBeNull] Action<object> resolveNeeds, [NotNull] string contextName, [NotNull] string contextKey)
        {
            // The constructor's annotation allows a null callback; ResolveNeeds invokes it with ?.
            // so a null callback simply injects nothing.
            OuterResolveNeeds = resolveNeeds;
            ContextName = contextName;
            ContextKey = contextKey;

            // Created before Initialize, so it exists for the whole lifetime; Initialize hands it
            // to CreatePageManager and InitializePageNavigation, and DisposeManaged disposes it.
            PageNavigation = new PluginPageNavigation();
        }

        [NotNull]
        private Action<object> OuterResolveNeeds { get; }

        /// <summary>
        /// Is called to inject all suite dependencies.
        /// </summary>
        /// <param name="obj">The instance to resolve dependencies for.</param>
        public virtual void ResolveNeeds(object obj)
        {
            OuterResolveNeeds?.Invoke(obj);
        }

        #region Implementation of INeedOnlineState

        /// <inheritdoc />
        public bool IsOnline
        {
            get
            {
                return _isOnline;
            }

            set
            {
                // The children are updated before the equality check, so every assignment sends
                // the state again to page manager, sidebars and menu, even when it is unchanged;
                // only a real change calls IsOnlineChanged and raises PropertyChanged.
                SetIsOnline(value);
                if (_isOnline != value)
                {
                    _isOnline = value;
                    IsOnlineChanged(value);
                    OnPropertyChanged(nameof(IsOnline));
                }
            }
        }

        /// <summary>
        /// Sets the <see cref="IsOnline"/> state for the <see cref="IPageManager"/> and <see cref="ISidebarManager"/>.
        /// </summary>
        private void SetIsOnline(bool value)
        {
            // Each child is read into a local once and skipped when null, which is the case before
            // Initialize and after DisposeManaged; a non-null manager must implement
            // INeedOnlineState or the cast throws InvalidCastException.
            var pageManager = PageManager;
            if (pageManager != null)
            {
                ((INeedOnlineState)pageManager).IsOnline = value;
            }

            var leftSidebarManager = LeftSidebarManager;
            if (leftSidebarManager != null)
            {
                ((INeedOnlineState)leftSidebarManager).IsOnline = value;
            }

            var rightSidebarManager = RightSidebarManager;
            if (rightSidebarManager != null)
            {
                ((INeedOnlineState)rightSidebarManager).IsOnline = value;
            }

            var menu = Menu;
            if (menu != null)
            {
                menu.IsOnline = value;
            }
        }

        /// <inheritdoc />
        /// <param name="isOnline"></param>
        protected virtual void IsOnlineChanged(bool isOnline)
        {
            //Is empty, may be implemented in derived class.
        }
        #endregion

        /// <inheritdoc />
        public ISidebarManager RightSidebarManager
        {
            get
            {
                return _rightSidebarManager;
            }

            private set
            {
                // The old manager is unsubscribed before it is replaced, so a replaced or nulled
                // manager no longer raises into this workspace; both sides share
                // HandleSidebarsChanged but each has its own selection handler.
                if (_rightSidebarManager != null)
                {
                    _rightSidebarManager.SidebarsChanged -= HandleSidebarsChanged;
                    _rightSidebarManager.SelectedSidebarChanged -= HandleRightSelectedSidebarChanged;
                }

                _rightSidebarManager = value;
                
                if (_rightSidebarManager != null)
                {
                    _rightSidebarManager.SidebarsChanged += HandleSidebarsChanged;
                    _rightSidebarManager.SelectedSidebarChanged += HandleRightSelectedSidebarChanged;
                }
            }
        }

        /// <inheritdoc />
        public ISidebarManager LeftSidebarManager
        {
            get
            {
                return _leftSidebarManager;
            }

            private set
            {
                if (_leftSidebarManager != null)
                {
                    _leftSidebarManager.SidebarsChanged -= HandleSidebarsChanged;
                    _leftSidebarManager.SelectedSidebarChanged -= HandleLeftSelectedSidebarChanged;
                }

                _leftSidebarManager = value;

                if (_leftSidebarManager != null)
                {
                    _leftSidebarManager.SidebarsChanged += HandleSidebarsChanged;
                    _leftSidebarManager.SelectedSidebarChanged += HandleLeftSelectedSidebarChanged;
                }
            }
        }

        /// <inheritdoc />
        public IPageManager PageManager
        {
            get
            {
                return _pageManager;
            }

            private set
            {
                // Same swap pattern as the sidebar managers: unsubscribe the old page manager,
                // store the new one, then subscribe if it is not null.
                if (_pageManager != null)
                {
                    _pageManager.ValidationChanged -= PageManagerOnValidationChanged;
                }

                _pageManager = value;

                if (_pageManager != null)
                {
                    _pageManager.ValidationChanged += PageManagerOnValidationChanged;
                }
            }
        }

        /// <summary>
        /// Resposnse of <see cref="IPageManager.ValidationChanged"/> which will raise this.ValidationChanged
        /// </summary>
        private void PageManagerOnValidationChanged(object sender, EventArgs e)
        {
            // Re-raised with this workspace as sender; ContextViewBase listens to it to refresh
            // its issue count.
            this.ValidationChanged?.Invoke(this, e);
        }

        /// <inheritdoc />
        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // Assigning the same instance does nothing; otherwise the old messenger is
                // deregistered before the new one is registered, and assigning null only
                // deregisters, which DisposeManaged relies on.
                if (ReferenceEquals(_messenger, value))
                {
                    return;
                }

                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;

                if (value != null)
                {
                    RegisterMessenger(_messenger);
                }
            }
        }

        /// <inheritdoc />
        public int AllIssuesCount
        {
            get
            {
                // Counts only the Errors sequence, not warnings, and enumerates it on every read;
                // it yields 0 when there is no page manager or the result or its Errors is null.
                // Example: 3 errors and 5 warnings give 3.
                return PageManager?.GetAllIssuesCount()?.Errors?.Count() ?? 0;
            }
        }

        #region IStandardWorkspace2

        /// <inheritdoc />
        public string ContextKey { get; }

        /// <inheritdoc />
        public string ContextName { get; }

        /// <inheritdoc />
        public IEnumerable<ISidebar> LeftSidebars => LeftSidebarManager?.SidebarList;

        /// <inheritdoc />
        public IEnumerable<ISidebar> RightSidebars => RightSidebarManager?.SidebarList;

        /// <inheritdoc />
        public IPage StartPage { get; protected set; }

        #endregion

        #region IStandardWorkspace

        /// <inheritdoc />
        IPageNavigation IStandardWorkspace.PageNavigation => PageNavigation;

        /// <inheritdoc />
        public PluginPageNavigation PageNavigation { get; }

        /// <inheritdoc />
        public Guid SelectedLeftSidebar
        {
            get
            {
                // Guid.Empty when there is no left manager or nothing is selected.
                return LeftSidebarManager?.SelectedSidebar?.Id ?? Guid.Empty;
            }

            set
            {
                // With no manager the comparison of null with a Guid is false, so the setter goes
                // on, but it changes nothing.
                if (LeftSidebarManager?.SelectedSidebar?.Id == value)
                {
                    return;
                }

                // A set that arrives while a selection is being applied only raises
                // SelectedSidebarsChanged and returns, which prevents recursion.
                if (_isInLeftSidebarApply)
                {
                    this.SelectedSidebarsChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }

                // Left and right setters lock the same object, so they are serialized with each
                // other; the value is checked again inside the lock because another caller may
                // have applied it meanwhile.
                lock (this)
                {
                    if (LeftSidebarManager?.SelectedSidebar?.Id == value)
                    {
                        return;
                    }

                    _isInLeftSidebarApply = true;

                    if (LeftSidebarManager is { } leftSidebarManager)
                    {
                        // An id that is not in the list, or a null list, sets the selection to
                        // null. Example: value Guid.Empty with no sidebar of that id clears the
                        // selection.
                        leftSidebarManager.SelectedSidebar = leftSidebarManager.SidebarList?.FirstOrDefault(x => x.Id == value);
                    }

                    _isInLeftSidebarApply = false;
                }
            }
        }

        /// <inheritdoc />
        public Guid SelectedRightSidebar
        {
            get
            {
                return RightSidebarManager?.SelectedSidebar?.Id ?? Guid.Empty;
            }
            set
            {
                // Mirrors SelectedLeftSidebar for the right manager, with its own re-entrancy flag
                // and the same lock object.
                if (RightSidebarManager?.SelectedSidebar?.Id == value)
                {
                    return;
                }

                if (_isInRightSidebarApply)
                {
                    this.SelectedSidebarsChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }

                lock (this)
                {
                    if (RightSidebarManager?.SelectedSidebar?.Id == value)
                    {
                        return;
                    }

                    _isInRightSidebarApply = true;

                    if (RightSidebarManager is { } rightSidebarManager)
                    {
                        rightSidebarManager.SelectedSidebar = rightSidebarManager.SidebarList?.FirstOrDefault(x => x.Id == value);
                    }

                    _isInRightSidebarApply = false;
                }
            }
        }

        /// <inheritdoc />
        public IToolbarMenu Menu { get; private set; }

        /// <inheritdoc />
        public event EventHandler SelectedSidebarsChanged;

        /// <inheritdoc />
        public event EventHandler SidebarsChanged;

        /// <inheritdoc />
        public event EventHandler ValidationChanged;

        /// <inheritdoc />
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        /// <inheritdoc />
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        #endregion
        /// <summary>
        /// Set at the start of Initialize, before any manager exists, so it is true even if a later
        /// step throws.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Managers and menu are created and passed to ResolveNeeds before the derived hooks run,
        /// so InitializePageNavigation and InitializeSidebars receive injected objects; a second
        /// call replaces the managers and the setters only unsubscribe the old ones.
        /// </summary>
        public void Initialize()
        {
            IsInitialized = true;
            this.LeftSidebarManager = new SidebarManager(this.ResolveNeeds);
            this.ResolveNeeds(this.LeftSidebarManager);

            this.RightSidebarManager = new SidebarManager(this.ResolveNeeds);
            this.ResolveNeeds(this.RightSidebarManager);

            // CreatePageManager is virtual; by default it builds a PageManager over PageNavigation
            // keyed by ContextKey.
            this.PageManager = this.CreatePageManager(this.PageNavigation, this.ContextKey);
            this.ResolveNeeds(this.PageManager);

            // The menu may be null; every later use of Menu checks for null.
            this.Menu = this.CreateMenu(this.ResolveNeeds);
            this.ResolveNeeds(this.Menu);

            // Page navigation is set up before the sidebars, and the full validation that follows
            // raises ValidationChanged so the issue count is filled.
            this.InitializePageNavigation(this.PageNavigation, this.PageManager, this.ResolveNeeds);
            this.InitializeSidebars(this.LeftSidebarManager, this.RightSidebarManager, this.ResolveNeeds);

            //Trigger IssueCount
            this.PageManager?.ExecuteFullValidation();

            // An empty property name is the INotifyPropertyChanged convention for all properties,
            // so bindings refresh every value after setup.
            OnPropertyChanged(string.Empty);
        }

        protected abstract IToolbarMenu CreateMenu([CanBeNull]Action<object> resolveNeed);
        protected abstract void InitializeSidebars(ISidebarManager leftSidebarManager, ISidebarManager rightSidebarManager, [CanBeNull] Action<object> resolveNeeds);
        protected abstract void InitializePageNavigation(PluginPageNavigation pageNavigation, IPageManager pageManager,
                                                         [CanBeNull] Action<object> resolveNeeds);

        private void HandleSidebarsChanged(object sender, EventArgs eventArgs)
        {
            // SidebarsChanged is raised on a thread-pool thread and this handler returns before
            // subscribers run, so subscribers must move to the UI thread themselves.
            Task.Run(() =>
            {
                this.SidebarsChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        private void HandleLeftSelectedSidebarChanged(object sender, EventArgs e)
        {
            // A selection change raises the shared SelectedSidebarsChanged plus a property
            // notification for the side that changed.
            this.SelectedSidebarsChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(SelectedLeftSidebar));
        }

        private void HandleRightSelectedSidebarChanged(object sender, EventArgs e)
        {
            this.SelectedSidebarsChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(SelectedRightSidebar));
        }

        /// <inheritdoc />
        public object GetView(Guid guid)
        {
            // The first non-null view wins, in the order pages, left sidebars, right sidebars; the
            // menu matches only by its ViewId.
            var pageView = this.PageManager.GetView(guid);
            if (pageView != null)
            {
                return pageView;
            }

            var leftSidebarView = this.LeftSidebarManager.GetView(guid);
            if (leftSidebarView != null)
            {
                return leftSidebarView;
            }

            var rightSidebarView = this.RightSidebarManager.GetView(guid);
            if (rightSidebarView != null)
            {
                return rightSidebarView;
            }

            var menu = this.Menu;
            if (menu != null && menu.ViewId == guid)
            {
                return menu.GetView();
            }

            return null;
        }

        /// <inheritdoc />
        ///
        public async Task<bool> ResumeViewAsync(Guid guid)
        {
            // Same lookup order as GetView; with ConfigureAwait(false) later steps may run on a
            // thread-pool thread.
            if (await this.PageManager.ResumeViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            if (await this.LeftSidebarManager.ResumeViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            if (await this.RightSidebarManager.ResumeViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            var menu = this.Menu;
            if (menu != null && menu.ViewId == guid)
            {
                // The menu receives the current online state before it resumes.
                menu.IsOnline = this.IsOnline;
                await menu.ResumeAsync().ConfigureAwait(false);
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public async Task<bool> SuspendViewAsync(Guid guid)
        {
            // Suspends the first owner that accepts the GUID, in the same order as
            // ResumeViewAsync.
            if (await this.PageManager.SuspendViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            if (await this.LeftSidebarManager.SuspendViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            if (await this.RightSidebarManager.SuspendViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            var menu = this.Menu;
            if (menu != null && menu.ViewId == guid)
            {
                await menu.SuspendAsync().ConfigureAwait(false);
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public async Task<bool> DisposeViewAsync(Guid guid)
        {
            // Disposes the view of the first owner that accepts the GUID; the managers themselves
            // stay in place.
            if (await this.PageManager.DisposeViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            if (await this.LeftSidebarManager.DisposeViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            if (await this.RightSidebarManager.DisposeViewAsync(guid).ConfigureAwait(false))
            {
                return true;
            }

            var menu = this.Menu;
            if (menu != null && menu.ViewId == guid)
            {
                await menu.DisposeAsync().ConfigureAwait(false);
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            // Setting Messenger to null runs DeregisterMessenger, and clearing CurrentActivePage
            // raises PropertyChanged and OnCurrentActivePageChanged(null); each manager is
            // disposed and then nulled so its setter unsubscribes the handlers.
            base.DisposeManaged();
            this.Messenger = null;
            this.CurrentActivePage = null;
            PageNavigation.Dispose();
            ((IDisposable)this.PageManager)?.Dispose();
            this.PageManager = null;

            ((IDisposable)this.LeftSidebarManager)?.Dispose();
            this.LeftSidebarManager = null;

            ((IDisposable)this.RightSidebarManager)?.Dispose();
            this.RightSidebarManager = null;

            ((IDisposable)this.Menu)?.Dispose();
            this.Menu = null;
        }

        /// <summary>
        /// Creates the <see cref="PageManager"/> used by the <see cref="WorkspaceBase"/>.
        /// </summary>
        /// <param name="pageNavigation">The <see cref="PageNavigation"/> to operate on.</param>
        /// <param name="contextNavigationKey">The Key of the PageNavigation context.</param>
        /// <returns>The created page manager</returns>
        protected virtual PageManager CreatePageManager(PluginPageNavigation pageNavigation, string contextNavigationKey)
        {
            // Gives the page manager ResolveNeeds so the pages it creates can receive
            // dependencies.
            return new PageManager(pageNavigation, contextNavigationKey, this.ResolveNeeds);
        }

        public bool SetCurrentPage(string navigationUrlKey)
        {
            // A null key returns false. Only keys starting with the suite prefix, a colon and
            // ContextKey are accepted; because this is a prefix test, ContextKey "Ctx" also
            // accepts keys beginning with the prefix and "Ctx2".
            if (navigationUrlKey?.StartsWith(NavigationServiceStatics.SuiteContextPathPrefix + ":" + this.ContextKey) ?? false)
            {
                // Takes a snapshot of the page list and looks for an exact NavigationUrl match; no
                // match sets CurrentActivePage to null and returns false.
                this.CurrentActivePage = this.PageManager?.PageList?.ToList()?.FirstOrDefault(x => Equals(x.NavigationUrl, navigationUrlKey));
                return this.CurrentActivePage != null;
            }

            return false;
        }

        public PlugInEssentials.Interfaces.AutomationSuite.IPluginPage CurrentActivePage
        {
            get => _currentActivePage;
            private set
            {
                // The equality check keeps a repeated assignment from raising notifications again.
                if (Equals(value, _currentActivePage))
                {
                    return;
                }

                _currentActivePage = value;
                // PropertyChanged is raised before the derived hook runs.
                OnPropertyChanged(nameof(CurrentActivePage));
                OnCurrentActivePageChanged(value);
            }
        }

        protected virtual void OnCurrentActivePageChanged(PlugInEssentials.Interfaces.AutomationSuite.IPluginPage currentActivePage)
        {
        }
    }
}
