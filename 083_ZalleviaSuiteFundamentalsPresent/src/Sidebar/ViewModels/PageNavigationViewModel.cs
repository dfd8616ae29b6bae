/*
 * Holds the top-level sidebar links as PageLinkViewModel trees built from an IPageNavigation, and
 * keeps the selected link in step with the navigation's SelectedLink. Each top-level link's count
 * event makes it re-sum error counts over all trees into TotalErrorCount. When the navigation
 * reports LinksUpdated, the trees are rebuilt on the UI thread, reusing existing page view models
 * by page Id and closing and disposing the rest, then the previous selection is restored by link
 * Id. Links can be selected by IPageLink or by navigation key; either way the ancestors of the
 * found node are expanded so it becomes visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    /// <summary>
    /// ViewModel for the content area.
    /// </summary>
    public class PageNavigationViewModel : BindableBase, IDisposable
    {
        private PageLinkViewModel _selectedLink;
        private readonly IPageNavigation _navigation;
        /// <summary>
        /// Captured at construction; Links, Dispose, OnLinksUpdated and the string selection
        /// overload use its dispatcher to check for or reach that thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private readonly ToolObjects _toolObjects;
        private readonly ObservableCollection<PageLinkViewModel> _links;
        private readonly IEnumerable<PageLinkViewModel> _readonlyLinks;
        private ILog _logger = LogManager.GetLogger("PageNavigationViewModel");

        /// <summary>
        /// Initializes a new instance of the <see cref="PageNavigationViewModel"/> class.
        /// </summary>
        public PageNavigationViewModel(IPageNavigation navigation, ToolObjects toolObjects)
        {
            _links = new ObservableCollection<PageLinkViewModel>();
            // Links exposes this read-only wrapper, so callers see additions and removals but
            // cannot change the collection.
            _readonlyLinks = new ReadOnlyObservableCollection<PageLinkViewModel>(_links);

            _toolObjects = toolObjects;
            _navigation = navigation;

            _navigation.LinksUpdated += OnLinksUpdated;

            foreach (var link in _navigation.Links)
            {
                // No old page view models exist yet, so every page view model is newly created.
                var linkViewModel = new PageLinkViewModel(link, _toolObjects, null);
                linkViewModel.PageNotificationCountChanged += PageLinkViewModel_NotificationCountChanged;
                _links.Add(linkViewModel);
            }
            // Only errors are summed; warning and info counts do not enter TotalErrorCount.
            this.TotalErrorCount = _links.Sum(l => l.GetTotalErrorCount());
            SelectedLink = _links.FirstOrDefault();
        }

        private void PageLinkViewModel_NotificationCountChanged(object sender, EventArgs e)
        {
            // Any change anywhere in any tree re-sums all trees rather than adjusting by a
            // difference.
            this.TotalErrorCount = _links.Sum(l => l.GetTotalErrorCount());
        }

        private int _totalErrorCount;

        public event EventHandler NotificationCountChanged;

        public int TotalErrorCount
        {
            get => _totalErrorCount;
            set
            {
                if (_totalErrorCount != value)
                {
                    _totalErrorCount = value;
                    OnPropertyChanged(nameof(TotalErrorCount));
                    // Raised only when the sum actually changes, after the property change
                    // notification.
                    NotificationCountChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        ~PageNavigationViewModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets the links of the sidebar.
        /// </summary>
        public IEnumerable<PageLinkViewModel> Links
        {
            get
            {
                // Reading Links requires the caller to be on that dispatcher's thread.
                _uiContext.Dispatcher.VerifyAccess();
                return _readonlyLinks;
            }
        }

        /// <summary>
        /// Gets or sets the selected link.
        /// </summary>
        public PageLinkViewModel SelectedLink
        {
            get => _selectedLink;
            set
            {
                if (Equals(value, _selectedLink))
                {
                    return;
                }

                // Setting null clears only the local selection; the navigation's SelectedLink
                // keeps its previous value.
                if (value != null)
                {
                    _navigation.SelectedLink = value.ToolLink;
                }

                _selectedLink = value;
                OnPropertyChanged(nameof(SelectedLink));
            }
        }

        /// <summary>
        /// Set the selected page link.
        /// </summary>
        /// <param name="pageLink">The link to activate.</param>
        public void SetSelectedPageLink(IPageLink pageLink)
        {
            // A null link selects the first top-level link, or null when there are none.
            if (pageLink == null)
            {
                SelectedLink = _links.FirstOrDefault();
                return;
            }

            // Matches by Id across all levels of the trees, not by reference, so an IPageLink
            // instance from the navigation finds its node.
            var selectedVm = _links.Flatten(l => l.Children).ToList()
                .FirstOrDefault(e => e.ToolLink.Id == pageLink.Id);

            if (selectedVm != null)
            {
                this.ExpandAncestorsOf(selectedVm);
            }

            // An Id found in no tree falls back to the first top-level link.
            SelectedLink = selectedVm ?? _links.FirstOrDefault();
        }

        public void SetSelectedPageLink(string navigationKey)
        {
            // Called from another thread, the call is posted to the UI thread and returns before
            // the selection changes.
            if (!this._uiContext.Dispatcher.CheckAccess())
            {
                this._uiContext.Dispatcher.InvokeAsync(() => SetSelectedPageLink(navigationKey));
                return;
            }

            PageLinkViewModel selectedVm = GetPageLink(navigationKey);
            if (selectedVm == null)
            {
                // Unlike the IPageLink overload, an unknown or empty key leaves the selection
                // unchanged.
                return;
            }

            // A page shown in its own window also has that window activated.
            selectedVm.PageViewModel.UndockedWindow?.Activate();

            this.ExpandAncestorsOf(selectedVm);

            SelectedLink = selectedVm;
        }

        public PageLinkViewModel GetPageLink(string navigationKey)
        {
            if (string.IsNullOrEmpty(navigationKey))
            {
                return null;
            }

            return _links.Flatten(l => l.Children).ToList()
                    .FirstOrDefault(e => e.ToolLink.NavigationKey == navigationKey);
        }
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Disposing must happen on the UI thread; any exception, including this check
                    // failing, is logged and rethrown.
                    this._uiContext.Dispatcher.VerifyAccess();

                    if (_links != null)
                    {
                        foreach (var link in _links)
                        {
                            link.PageNotificationCountChanged -= PageLinkViewModel_NotificationCountChanged;
                            link.Dispose();
                        }
                        // Unlike in PageLinkViewModel, the collection is cleared directly, since
                        // this point is only reached on the UI thread.
                        _links.Clear();
                    }

                    if (_navigation != null)
                    {
                        _navigation.LinksUpdated -= OnLinksUpdated;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("Error in PageNavigationViewModel occurred", e);
                throw;
            }
        }

        private void ExpandAncestorsOf(PageLinkViewModel target)
        {
            this.ExpandAncestorsIn(_links, target);
        }

        /// <summary>
        /// Returns true when target is in nodes or below them; every node on the path to it is
        /// expanded, the target itself is not. For A containing B containing target C, B is
        /// expanded first, then A.
        /// </summary>
        private bool ExpandAncestorsIn(IEnumerable<PageLinkViewModel> nodes, PageLinkViewModel target)
        {
            foreach (var node in nodes)
            {
                if (node == target)
                    return true;
                if (this.ExpandAncestorsIn(node.Children, target))
                {
                    node.IsExpanded = true;
                    return true;
                }
            }
            return false;
        }

        private void OnLinksUpdated(object sender, EventArgs eventArgs)
        {
            // LinksUpdated may be raised on any thread, so the rebuild is posted to the UI thread.
            this._uiContext.Dispatcher.InvokeAsync(() =>
            {
                var currentlySelectedPageLink = SelectedLink?.ToolLink;

                // Every page view model in the old trees is gathered; the new PageLinkViewModel
                // constructors take out those they reuse, leaving only pages no longer linked.
                var oldPageViewModels = _links.Flatten(l => l.Children).Select(l => l.PageViewModel).ToList();
                foreach (var link in _links)
                {
                    // Old link view models are only detached, not disposed: disposing them would
                    // also dispose their page view models, including ones now reused by the new
                    // trees.
                    link.PageNotificationCountChanged -= PageLinkViewModel_NotificationCountChanged;
                }
                _links.Clear();
                foreach (var link in _navigation.Links)
                {
                    var linkViewModel = new PageLinkViewModel(link, _toolObjects, oldPageViewModels);
                    linkViewModel.PageNotificationCountChanged += PageLinkViewModel_NotificationCountChanged;
                    _links.Add(linkViewModel);
                }
                this.TotalErrorCount = _links.Sum(l => l.GetTotalErrorCount());

                // Leftover pages have their undocked windows closed before they are disposed.
                foreach (var oldPage in oldPageViewModels)
                {
                    oldPage.UndockedWindow?.Close();
                    oldPage.Dispose();
                }

                // Passes the old IPageLink, which is matched by Id, so a rebuilt link with the
                // same Id is selected again; otherwise the first link is selected.
                this.SetSelectedPageLink(currentlySelectedPageLink);
            });
        }
    }
}
