/*
 * Backs a workspace view with a page area and left and right sidebars, keeping them in step with
 * an IStandardWorkspace. A change of PageNavigation's SelectedLink flows into UpdateContentAsync.
 * Under a one-slot semaphore, that method suspends the old docked page and loads or resumes the
 * selected one. Sidebar list changes go through a task runner that builds or reuses sidebar view
 * models, and the selected sidebar is synced both ways between MultiSidebarViewModel and
 * IStandardWorkspace2. Pages can be undocked into a SinglePageWindow and are docked again when it
 * closes. The object must be created on the UI thread, since the runner's scheduler and the UI
 * context are both captured at construction.
 */
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.Views;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Threading;
    using ToolSuite.SDK;


    /// <summary>
    /// Dispose must be called to unhook the workspace, navigation and sidebar events and to dispose
    /// the child view models; the finalizer path releases nothing.
    /// </summary>
    public class StandardWorkspaceViewModel : BindableBase, IDisposable
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(StandardWorkspaceViewModel));
        private IStandardWorkspace _standardWorkspace;
        /// <summary>
        /// Captured at construction; UpdateContentAsync switches back to it and
        /// RightSidebarRefreshed dispatches through it, so the instance must be built on the UI
        /// thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Sidebar rebuilds and selection syncs all run through this runner, whose scheduler comes
        /// from the synchronization context current at construction, so their work touches the
        /// bound properties on that context.
        /// </summary>
        private readonly SynchronizedTaskRunner _updateSideBarRunner = new SynchronizedTaskRunner(
            null,
            TaskScheduler.FromCurrentSynchronizationContext(),
            TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        /// <summary>
        /// One-slot semaphore that lets only one UpdateContentAsync run at a time, so the suspend
        /// and load steps of quick successive navigations do not interleave.
        /// </summary>
        private readonly SemaphoreSlim _mutex;
        private readonly ToolObjects _toolObjects;

        private string _leftSidebarHeader;
        private string _rightSidebarHeader;
        private PageViewModel _currentPage;
        private bool _isCurrentPageUndocked;
        private object _rightSidebarContent;
        private object _leftSidebarContent;
        private object _rightSidebarContentHeader;
        /// <summary>
        /// Holds, per page, the last expanded state set through RightSidebarIsExpanded; entries are
        /// added only while a page is current.
        /// </summary>
        private readonly IDictionary<PageViewModel, bool> _sidebarExpandedByUser;
        private bool _rightSidebarIsHidden;
        private bool _leftSidebarIsHidden;
        private bool _rightSidebarIsExpanded = true;
        /// <summary>
        /// Raised on the UI dispatcher whenever RightSidebarIsExpanded actually changes value.
        /// </summary>
        public event EventHandler RightSidebarRefresh;
        /// <summary>
        /// Window of the currently undocked page, or null; only one reference is kept, so undocking
        /// again replaces it.
        /// </summary>
        private SinglePageWindow _singlePageWindow;


        public StandardWorkspaceViewModel(IStandardWorkspace standardWorkspace, ToolObjects toolObjects)
        {
            _standardWorkspace = standardWorkspace;
            _toolObjects = toolObjects;
            this._mutex = new SemaphoreSlim(1, 1);

            this.UndockCommand = new RelayCommand(this.ExecuteUndockPage);
            this.CloseWindowCommand = new RelayCommand(this.ExecuteCloseWindow);

            // Navigation is optional; without it no page is selected and UpdateContentAsync always
            // leaves CurrentPage null.
            if (this._standardWorkspace.PageNavigation != null)
            {
                this.PageNavigation = new PageNavigationViewModel(this._standardWorkspace.PageNavigation, _toolObjects);
                this.PageNavigation.PropertyChanged += this.NavigationOnPropertyChanged;
            }

            standardWorkspace.SidebarsChanged += StandardWorkspaceOnSidebarsChanged;
            // Selection sync exists only on workspaces implementing IStandardWorkspace2; other
            // workspaces only report list changes.
            if (this._standardWorkspace is IStandardWorkspace2 standardWorkspace2)
            {
                standardWorkspace2.SelectedSidebarsChanged += StandardWorkspace2OnSelectedSidebarsChanged;
            }

            _sidebarExpandedByUser = new Dictionary<PageViewModel, bool>();
        }

        private void StandardWorkspace2OnSelectedSidebarsChanged(object sender, EventArgs e)
        {
            // The task is not awaited, so the event handler returns at once.
            UpdateSidebarSelectionAsync().ApplyExceptionHandler();
        }

        ~StandardWorkspaceViewModel()
        {
            // Dispose(false) touches no managed objects, since they may already be finalized when
            // the finalizer runs.
            this.Dispose(false);
        }

        public RelayCommand UndockCommand { get; set; }

        public PageNavigationViewModel PageNavigation { get; set; }

        public bool RightSidebarIsExpanded
        {
            get
            {
                return _rightSidebarIsExpanded;
            }
            set
            {
                if (value == _rightSidebarIsExpanded)
                {
                    return;
                }

                if (CurrentPage != null)
                {
                    // Recorded for the current page before the field changes; with no current
                    // page, for example while it is undocked, the choice is not recorded.
                    _sidebarExpandedByUser[CurrentPage] = value;
                }

                _rightSidebarIsExpanded = value;
                OnPropertyChanged(nameof(RightSidebarIsExpanded));
                // The refresh event is queued on the dispatcher rather than raised inline.
                this.RightSidebarRefreshed();
            }
        }

        /// <summary>
        /// True when the single right sidebar is visible, or when at least one of several is; any
        /// other content, including null, gives false.
        /// </summary>
        public bool AnyRightSideViewsVisible
        {
            get
            {
                if (this.RightSidebarContent is SidebarViewModel sidebarViewModel)
                {
                    return sidebarViewModel.Sidebar.IsVisible;
                }
                if (this.RightSidebarContent is MultiSidebarViewModel multiSidebarViewModel)
                {
                    return multiSidebarViewModel.Sidebars.Any(s => s.Sidebar.IsVisible);
                }

                return false;
            }
        }

        private void RightSidebarRefreshed()
        {
            // InvokeAsync queues the handler call, so the setter returns before handlers run, and
            // callers on another thread still raise it on the UI thread.
            this._uiContext.Dispatcher.InvokeAsync(() =>
            {
                this.RightSidebarRefresh?.Invoke(this, EventArgs.Empty);
            }).Task.ApplyExceptionHandler();
        }

        public PageViewModel CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                if (Equals(value, _currentPage))
                {
                    return;
                }
                _currentPage = value;
                OnPropertyChanged(nameof(this.CurrentPage));
            }
        }

        public string LeftSidebarHeader
        {
            get
            {
                return _leftSidebarHeader;
            }
            set
            {
                if (value == _leftSidebarHeader)
                {
                    return;
                }
                _leftSidebarHeader = value;
                OnPropertyChanged(nameof(this.LeftSidebarHeader));
            }
        }

        public string RightSidebarHeader
        {
            get
            {
                return _rightSidebarHeader;
            }
            set
            {
                if (value == _rightSidebarHeader)
                {
                    return;
                }
                _rightSidebarHeader = value;
                OnPropertyChanged(nameof(this.RightSidebarHeader));
            }
        }

        public RelayCommand CloseWindowCommand { get; set; }

        public object LeftSidebarContent
        {
            get
            {
                return _leftSidebarContent;
            }
            set
            {
                // Equals is called on the old value, so when that is null the setter always
                // assigns and raises PropertyChanged, even for another null.
                if (this._leftSidebarContent?.Equals(value) == true)
                {
                    return;
                }
                _leftSidebarContent = value;
                OnPropertyChanged(nameof(this.LeftSidebarContent));
            }
        }

        public object RightSidebarContent
        {
            get
            {
                return _rightSidebarContent;
            }
            set
            {
                // Compares references, unlike LeftSidebarContent, which uses Equals.
                if (_rightSidebarContent == value)
                {
                    return;
                }
                _rightSidebarContent = value;
                OnPropertyChanged(nameof(RightSidebarContent));
            }
        }

        public object RightSidebarContentHeader
        {
            get
            {
                return _rightSidebarContentHeader;
            }
            set
            {
                if (_rightSidebarContentHeader == value)
                {
                    return;
                }
                _rightSidebarContentHeader = value;
                OnPropertyChanged(nameof(RightSidebarContentHeader));
            }
        }

        public bool IsCurrentPageUndocked
        {
            get
            {
                return _isCurrentPageUndocked;
            }
            set
            {
                if (value == _isCurrentPageUndocked)
                {
                    return;
                }
                _isCurrentPageUndocked = value;
                OnPropertyChanged(nameof(IsCurrentPageUndocked));
            }
        }

        /// <summary>
        /// UpdateSidebarContent only hands work to the runner and is not awaited, so the page may
        /// load before the sidebars are built.
        /// </summary>
        public async Task InitializeAsync()
        {
            UpdateSidebarContent();
            await UpdateContentAsync();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhook and dispose navigation first so no SelectedLink change starts a new
                // content update during teardown.
                if (this.PageNavigation != null)
                {
                    this.PageNavigation.PropertyChanged -= this.NavigationOnPropertyChanged;
                    this.PageNavigation.Dispose();
                }

                // A page that is undocked is not current, so it is not disposed on this path.
                this._currentPage?.Dispose();

                (LeftSidebarContent as SidebarViewModel)?.Dispose();
                (LeftSidebarContent as MultiSidebarViewModel)?.Dispose();
                // Clearing the properties after disposal raises PropertyChanged so bound views
                // drop the disposed view models.
                LeftSidebarContent = null;

                (RightSidebarContent as SidebarViewModel)?.Dispose();
                (RightSidebarContent as MultiSidebarViewModel)?.Dispose();
                RightSidebarContent = null;

                this._standardWorkspace.SidebarsChanged -= StandardWorkspaceOnSidebarsChanged;
                if (this._standardWorkspace is IStandardWorkspace2 standardWorkspace2)
                {
                    standardWorkspace2.SelectedSidebarsChanged -= StandardWorkspace2OnSelectedSidebarsChanged;
                }

                // Mirrors UpdateSidebarContent, which subscribes to a right sidebar's changes only
                // when there is exactly one.
                if(this._standardWorkspace.RightSidebars.Count() == 1)
                    this._standardWorkspace.RightSidebars.First().PropertyChanged -= RightSidebar_PropertyChanged;

                // Queued sidebar work checks for null and returns, so anything that runs after
                // disposal does nothing.
                this._standardWorkspace = null;

                UndockCommand?.Dispose();
                CloseWindowCommand?.Dispose();
            }
        }

        /// <summary>
        /// Gives a name only for exactly one sidebar; two sidebars, none or null all give a null
        /// header.
        /// </summary>
        private static string GetSidebarHeader(IEnumerable<ISidebar> sidebarDescription)
        {
            if (sidebarDescription != null && sidebarDescription.Count() == 1)
            {
                return sidebarDescription.First().Name;
            }

            return null;
        }

        /// <summary>
        /// Only a single ISidebar2 has a content header; its view is requested from
        /// SuiteViewProvider with the ContentHeader and a fixed key string, and every other case
        /// yields null.
        /// </summary>
        private async Task<object> GetSidebarContentHeader(IEnumerable<ISidebar> sidebarDescription)
        {
            object content = default;
            if (sidebarDescription?.Count() == 1)
            {
                if (sidebarDescription.First() is ISidebar2 sb)
                {
                    content = await this._toolObjects.SuiteViewProvider.GetViewAsync(
                        sb.ContentHeader,
                        "ZalleviaColors.Control");
                }
            }

            return content;
        }


        public bool RightSidebarIsHidden
        {
            get => this._rightSidebarIsHidden;
            set
            {
                if (value == this._rightSidebarIsHidden)
                {
                    return;
                }

                this._rightSidebarIsHidden = value;
                this.OnPropertyChanged(nameof(this.RightSidebarIsHidden));
            }
        }

        public bool LeftSidebarIsHidden
        {
            get => this._leftSidebarIsHidden;
            set
            {
                if (value == this._leftSidebarIsHidden)
                {
                    return;
                }

                this._leftSidebarIsHidden = value;
                this.OnPropertyChanged(nameof(this.LeftSidebarIsHidden));
            }
        }

        /// <summary>
        /// Applies the workspace's selected ids to the multi views. Setting SelectedSidebar fires
        /// MultiSidebarViewModelOnPropertyChanged, which writes back only when the ids differ; here
        /// they already match, so the change does not echo.
        /// </summary>
        private Task UpdateSidebarSelectionAsync() => this._updateSideBarRunner.Run(() =>
        {
            try
            {
                // After Dispose the workspace is null and there is nothing to sync.
                if (this._standardWorkspace == null)
                    return; 

                if (this.RightSidebarContent is MultiSidebarViewModel currentRightMultiSidebar)
                {
                    var newSelectedRightSidebarGuid = (_standardWorkspace as IStandardWorkspace2).SelectedRightSidebar;
                    if (currentRightMultiSidebar.SelectedSidebar.Sidebar.Id != newSelectedRightSidebarGuid)
                    {
                        // First throws when no sidebar carries the selected id; the catch below
                        // logs it and the current selection stays.
                        currentRightMultiSidebar.SelectedSidebar = currentRightMultiSidebar.Sidebars.First(
                            sidebar => sidebar.Sidebar.Id == newSelectedRightSidebarGuid);

                    }
                }

                if (this.LeftSidebarContent is MultiSidebarViewModel currentLeftMultiSidebar)
                {
                    var newSelectedLeftSidebarGuid = (_standardWorkspace as IStandardWorkspace2).SelectedLeftSidebar;
                    if (currentLeftMultiSidebar.SelectedSidebar.Sidebar.Id != newSelectedLeftSidebarGuid)
                    {
                        currentLeftMultiSidebar.SelectedSidebar = currentLeftMultiSidebar.Sidebars.First(
                            sidebar => sidebar.Sidebar.Id == newSelectedLeftSidebarGuid);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception is logged and swallowed, so this delegate never faults the
                // runner's task.
                _logger.Error("SetSelectedSidebar", ex);
            }
        });

        /// <summary>
        /// Rebuilds both sidebars from the workspace. The right list is copied when this is called,
        /// while the left list is read only when the delegate runs.
        /// </summary>
        private void UpdateSidebarContent()
        {
            // The second argument, a copy of RightSidebars or an empty array when the workspace or
            // list is null, reaches the delegate as par.
            this._updateSideBarRunner.Run(async par =>
            {
                if (this._standardWorkspace == null)
                    return;

                var rightSidebars = ((IEnumerable<ISidebar>)par).ToArray();

                var leftSidebarHeader = GetSidebarHeader(this._standardWorkspace.LeftSidebars);
                // Header and content are computed first and assigned together after the awaited
                // view model is ready.
                var leftSidebarContent = await GetSidebarContent(this._standardWorkspace.LeftSidebars, this.LeftSidebarContent);
                LeftSidebarHeader = leftSidebarHeader;
                LeftSidebarContent = leftSidebarContent;
                // A null or empty left list hides the left side.
                if (this._standardWorkspace.LeftSidebars == null
                    || !this._standardWorkspace.LeftSidebars.Any())
                {
                    LeftSidebarIsHidden = true;
                }

                // Unsubscribing first keeps the handler from being attached twice when the same
                // single sidebar comes back; it is reattached below once the new content is set.
                if (rightSidebars.Length == 1)
                    rightSidebars[0].PropertyChanged -= RightSidebar_PropertyChanged;

                var rightSidebarHeader = GetSidebarHeader(rightSidebars);
                var rightSidebarContent =
                    await GetSidebarContent(rightSidebars, this.RightSidebarContent);

                RightSidebarHeader = rightSidebarHeader;
                
                RightSidebarContent = rightSidebarContent;
                // Fetched after the content is assigned, so the header view can appear a moment
                // after the sidebar.
                var rightSidebarContentHeader = await GetSidebarContentHeader(rightSidebars);
                RightSidebarContentHeader = rightSidebarContentHeader;

                if (rightSidebars.Length == 1)
                    rightSidebars[0].PropertyChanged += RightSidebar_PropertyChanged;

                // With no right sidebars GetSidebarContent has already returned null, and the
                // right side is hidden as well.
                if (rightSidebars.Length == 0)
                {
                    RightSidebarIsHidden = true;
                }

            }, this._standardWorkspace?.RightSidebars?.ToArray() ?? Array.Empty<ISidebar>());
        }

        private void RightSidebar_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Only a ContentHeader change needs a new header view; other property changes are
            // ignored.
            if (e.PropertyName == "ContentHeader")
            {
                this.UpdateRightSidebarContentHeaderAsync().ApplyExceptionHandler();
            }
        }

        private async Task UpdateRightSidebarContentHeaderAsync()
        {
            // Reads the workspace's current right sidebars, not the snapshot from the last
            // rebuild; after Dispose this passes null and so clears the header.
            var content = await GetSidebarContentHeader(this._standardWorkspace?.RightSidebars);

            RightSidebarContentHeader = content;
        }

        private void StandardWorkspaceOnSidebarsChanged(object sender, EventArgs e)
        {
            // These log lines read PageNavigation.SelectedLink, so with info logging on they need
            // a selected page to exist.
            if (_logger.IsInfoEnabled)
            {
                _logger.Info($"Standardworkspace.Sidebarchanged, currentpage:{this.PageNavigation.SelectedLink.PageViewModel.ToolPage.Name}");
                _logger.Info($"Rightsidebar beforeupdate contentnull: {RightSidebarContent == null}, RightSidebarIsExpanded: {this.RightSidebarIsExpanded}, RightSidebarIsHidden: {this.RightSidebarIsHidden}");
            }
            // Only queues the rebuild, so the next log line may show the state before it
            // completes.
            UpdateSidebarContent();

            if (_logger.IsInfoEnabled)
            {
                _logger.Info($"Rightsidebar afterupdate contentnull: {RightSidebarContent == null}, RightSidebarIsExpanded: {this.RightSidebarIsExpanded}, RightSidebarIsHidden: {this.RightSidebarIsHidden}");
                _logger.Info($"Standardworkspace.Sidebarchanged END, currentpage:{this.PageNavigation.SelectedLink.PageViewModel.ToolPage.Name}");
            }
        }

        private void NavigationOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change of the selected link swaps the page; other navigation properties are
            // ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(PageNavigation.SelectedLink))
            {
                _logger.DebugFormat("SelectedLink changed currentPage:{3} contentnull: {0}, RightSidebarIsExpanded: {1}, RightSidebarIsHidden: {2}", RightSidebarContent == null, this.RightSidebarIsExpanded, this.RightSidebarIsHidden, this.PageNavigation.SelectedLink.PageViewModel.ToolPage.Name);
                // The continuation only logs the state once the update task ends.
                this.UpdateContentAsync().ApplyExceptionHandler()
                    .ContinueWith(t =>
                    {
                        _logger.DebugFormat("SelectedLink changed END afterupdate currentPage:{3} contentnull: {0}, RightSidebarIsExpanded: {1}, RightSidebarIsHidden: {2}", RightSidebarContent == null, this.RightSidebarIsExpanded, this.RightSidebarIsHidden, this.PageNavigation.SelectedLink.PageViewModel.ToolPage.Name);
                    });
            }
        }

        private async Task UpdateContentAsync()
        {
            // Waits for an earlier update to finish; the finally block releases the slot even if a
            // page fails to load.
            await this._mutex.WaitAsync();

            try
            {
                // Continues on the UI thread so suspending and loading touch the views on their
                // own thread.
                await this._uiContext.SwitchToAsync(DispatcherPriority.Normal);

                var selectedPage = this.PageNavigation?.SelectedLink?.PageViewModel;
                // A page shown in its own window keeps its views running; only a docked page that
                // loses selection is suspended.
                if (this.CurrentPage != selectedPage && this.CurrentPage != null && this.CurrentPage.UndockedWindow == null)
                {
                    await this.CurrentPage.SuspendViewsAsync();
                }

                // An undocked selected page is brought to the front and the main area shows
                // nothing, which IsCurrentPageUndocked tells the view.
                if (selectedPage?.UndockedWindow != null)
                {
                    selectedPage.UndockedWindow.Focus();
                    this.IsCurrentPageUndocked = true;
                    this.CurrentPage = null;
                }
                else
                {
                    this.IsCurrentPageUndocked = false;
                    this.CurrentPage = selectedPage;
                    // With no selection this awaits a completed task.
                    await (selectedPage?.LoadOrResumeViews() ?? Task.CompletedTask);
                }
            }
            finally
            {
                this._mutex.Release();
            }
        }

        /// <summary>
        /// Moves the current page into a new window. The main area is cleared first, and
        /// UpdateContentAsync then finds UndockedWindow set on the selected page and marks it
        /// undocked.
        /// </summary>
        private void ExecuteUndockPage(object o)
        {
            var undockedPage = this.CurrentPage;
            this.CurrentPage = null;

            if (undockedPage == null)
                return;

            this._singlePageWindow = new SinglePageWindow();
            var mainWindow = Application.Current.MainWindow;
            if (mainWindow == null)
                return;

            // The window is 200 smaller than the main window and offset by 100, so a 100 margin is
            // left on each side; a 1200 by 800 main window at (0, 0) gives 1000 by 600 at (100,
            // 100).
            this._singlePageWindow.Height = mainWindow.Height - 200;
            this._singlePageWindow.Width = mainWindow.Width - 200;
            this._singlePageWindow.Left = mainWindow.Left + 100;
            this._singlePageWindow.Top = mainWindow.Top + 100;
            this._singlePageWindow.CloseButtonToolTip = Resource
                .SuiteFundamentals_SingleWindowDockPage;
            // An owned WPF window stays above its owner and closes when the owner closes.
            this._singlePageWindow.Owner = Application.Current.MainWindow;

            // UpdateContentAsync and OnSinglePageClosed both rely on this reference to tell that
            // the page is undocked.
            PageNavigation.SelectedLink.PageViewModel.UndockedWindow = this._singlePageWindow;

            // Hooked before Show, so the close of this window is always seen.
            this._singlePageWindow.Closed += this.OnSinglePageClosed;
            // The page itself is the window's DataContext, which SetWindowTitle reads back.
            this._singlePageWindow.DataContext = undockedPage;
            SetWindowTitle();
            if (undockedPage.ToolPage is IPage2 pageInterface)
            {                
                pageInterface.IsUndocked = true;
            }

            this._singlePageWindow.Show();
            this.UpdateContentAsync(); // silent fire and forget because of deadlock on event thread 
        }

        private void NewUndockedPage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A page rename updates the title of its window.
            if (e.PropertyName == "Name")
            {
                SetWindowTitle();
            }
        }

        private void SetWindowTitle()
        {
            if (this._singlePageWindow != null)
            {
                var pageVm = this._singlePageWindow.DataContext as PageViewModel;
                if (pageVm != null)
                {
                    // The title joins device name and page name, for example "Pump A > Settings".
                    this._singlePageWindow.Title = $"{pageVm.DeviceName} > {pageVm.ToolPage.Name}";
                }
            }
        }

        /// <summary>
        /// Docks a page back when its window closes, whether through ExecuteCloseWindow or by the
        /// user.
        /// </summary>
        private void OnSinglePageClosed(object sender, EventArgs e)
        {
            if (!(sender is SinglePageWindow pageWindow))
                return;

            this._singlePageWindow = null;

            var undockedPage = pageWindow.ViewModel;

            pageWindow.ViewModel = null;

            undockedPage.UndockedWindow = null;
            if (undockedPage.ToolPage is IPage2 pageInterface)
            {
                pageInterface.IsUndocked = false;
            }

            // A page being disposed is left alone. Otherwise it returns to the main area if it is
            // still selected, or its views are suspended because it is no longer shown anywhere.
            if (!undockedPage.IsDisposing)
            {
                var selPage = this.PageNavigation.SelectedLink.PageViewModel;
                if (undockedPage == selPage)
                {
                    this.IsCurrentPageUndocked = false;
                    this.CurrentPage = selPage;
                }
                else
                    undockedPage.SuspendViewsAsync().ApplyExceptionHandler();                
            }
        }

        private void ExecuteCloseWindow(object o)
        {
            // Closing raises Closed and so runs OnSinglePageClosed; this expects the selected page
            // to be undocked.
            this.PageNavigation.SelectedLink.PageViewModel.UndockedWindow.Close();
        }

        /// <summary>
        /// Reuses the old content when it still fits: a single view with the same id, or a multi
        /// view, which is refreshed with the new list. Old content that is not reused is disposed.
        /// Null or empty input returns null and disposes nothing.
        /// </summary>
        private async Task<object> GetSidebarContent(IEnumerable<ISidebar> sidebarDescription, object oldSidebarContent)
        {
            if (sidebarDescription == null)
            {
                return null;
            }

            int numSidebars = sidebarDescription.Count();
            if (numSidebars == 1)
            {
                var sidebarDesc = sidebarDescription.First();

                if (oldSidebarContent is SidebarViewModel oldSidebarViewModel)
                {
                    // Same id keeps the existing view model and its state.
                    if (oldSidebarViewModel.Sidebar.Id == sidebarDesc.Id)
                    {
                        return oldSidebarContent;
                    }

                    oldSidebarViewModel.Dispose();
                }
                else if (oldSidebarContent is MultiSidebarViewModel multiSidebarViewModel)
                {
                    // Unhooked before disposal so the discarded multi view no longer writes
                    // selections to the workspace.
                    multiSidebarViewModel.PropertyChanged -= this.MultiSidebarViewModelOnPropertyChanged;

                    multiSidebarViewModel.Dispose();
                }

                var sideBarContent = new SidebarViewModel(sidebarDesc, this.PageNavigation, this._toolObjects);

                await sideBarContent.InitializeAsync();

                return sideBarContent;
            }

            if (numSidebars > 1)
            {
                // A single view cannot show several sidebars, so it is disposed and replaced.
                if (oldSidebarContent is SidebarViewModel sidebarViewModel)
                {
                    sidebarViewModel.Dispose();
                }
                else if (oldSidebarContent is MultiSidebarViewModel multiSidebarViewModel)
                {
                    // An existing multi view is refreshed in place and keeps its subscription.
                    await multiSidebarViewModel.Refresh(sidebarDescription);
                    return oldSidebarContent;
                }

                var sidebarContent = new MultiSidebarViewModel(sidebarDescription, this.PageNavigation, this._toolObjects);
                await sidebarContent.InitializeAsync();
                // Subscribed after InitializeAsync, so a selection made during setup is not pushed
                // to the workspace.
                sidebarContent.PropertyChanged += this.MultiSidebarViewModelOnPropertyChanged;

                return sidebarContent;
            }

            return null;
        }

        /// <summary>
        /// Pushes a sidebar choice made in a multi view to the workspace's selected id for that
        /// side.
        /// </summary>
        private void MultiSidebarViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is attached only to MultiSidebarViewModel instances; any other sender
            // throws.
            if (!(sender is MultiSidebarViewModel multiSidebarViewModel))
                throw new ArgumentException("Sender must be a valid MultiSidebarViewModel");

            if (e.PropertyName == nameof(MultiSidebarViewModel.SelectedSidebar))
            {
                if (_standardWorkspace is IStandardWorkspace2 standardWorkspace2)
                {
                    // Left is checked first and returns, so one view model is written to at most
                    // one side; the id comparison stops the echo from UpdateSidebarSelectionAsync.
                    if (this.LeftSidebarContent != null && this.LeftSidebarContent.Equals(multiSidebarViewModel) && 
                        standardWorkspace2.SelectedLeftSidebar != multiSidebarViewModel.SelectedSidebar.Sidebar.Id)
                    {
                        standardWorkspace2.SelectedLeftSidebar = multiSidebarViewModel.SelectedSidebar.Sidebar.Id;
                        return;
                    }

                    if (this.RightSidebarContent != null && this.RightSidebarContent.Equals(multiSidebarViewModel) &&
                        standardWorkspace2.SelectedRightSidebar != multiSidebarViewModel.SelectedSidebar.Sidebar.Id)
                    {
                        standardWorkspace2.SelectedRightSidebar = multiSidebarViewModel.SelectedSidebar.Sidebar.Id;
                    }
                }
            }
        }
    }
}
