/*
 * Wraps one IPageLink as a node of the sidebar tree, building a child node for each of its
 * children recursively and pairing each node with a PageViewModel. Page view models in the
 * caller's list whose page Id matches are reused and removed from that list, so whatever is left
 * in it afterwards belongs to no node; all nodes of one tree share that list. IsEnabled and
 * IsExpanded are kept in step with the IPageLink in both directions. Notification counts roll
 * upward: a change in a node's own page or in any child raises PageNotificationCountChanged, and a
 * parent handling a child's event first recomputes its page's child counts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Icons;
using System.Windows;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    /// <summary>
    ///     ViewModel for a sidebar <see cref="IPageLink">IPageLink</see>.
    /// </summary>
    public class PageLinkViewModel : BindableBase, IDisposable
    {
        private readonly ObservableCollection<PageLinkViewModel> _children = new ObservableCollection<PageLinkViewModel>();
        private bool _isEnabled;
        private bool _isExpanded;
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// oldPageViewModels may be null, as on the first build in PageNavigationViewModel; then
        /// every page view model is created by PageViewModelFactory.
        /// </summary>
        public PageLinkViewModel(IPageLink toolLink, ToolObjects toolObjects, List<PageViewModel> oldPageViewModels)
        {
            ToolLink = toolLink;
            ToolLink.PropertyChanged += ToolLinkOnPropertyChanged;

            // Assigning through the properties also writes the same values back to ToolLink.
            IsEnabled = ToolLink.IsEnabled;
            IsExpanded = ToolLink.IsExpanded;

            var oldPageViewModel = oldPageViewModels?.FirstOrDefault(pvm => pvm.ToolPage.Id == toolLink.Page.Id);
            if (oldPageViewModel != null)
            {
                // Removal lets a page view model be reused by at most one link and keeps it out of
                // the leftovers the caller disposes.
                oldPageViewModels.Remove(oldPageViewModel);
                PageViewModel = oldPageViewModel;
            }
            else
            {
                PageViewModel = PageViewModelFactory.Create(toolLink.Page, toolObjects);
            }

            PageViewModel.PageStatus.NotificationCountChanged += Page_NotificationCountChanged;
            foreach (var child in ToolLink.Children)
            {
                // Children receive the same list, so matches anywhere in the subtree are taken
                // from it.
                var toolLinkViewModel = new PageLinkViewModel(child, toolObjects, oldPageViewModels);
                toolLinkViewModel.PageNotificationCountChanged += ChildPage_NotificationCountChanged;
                _children.Add(toolLinkViewModel);
            }

            if (oldPageViewModel != null || _children.Count > 0)
            {
                // A reused page may still carry child counts from its old tree, and the children
                // may already carry counts, so they are recomputed from the new children right away.
                ChildPage_NotificationCountChanged(this, null);
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                // Returning on an unchanged value also ends the round trip when
                // ToolLinkOnPropertyChanged copies a value back from ToolLink.
                if (value == _isEnabled)
                {
                    return;
                }
                _isEnabled = value;
                ToolLink.IsEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                {
                    return;
                }
                _isExpanded = value;
                ToolLink.IsExpanded = value;
                OnPropertyChanged();
            }
        }

        private void ToolLinkOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only events whose property name is IsEnabled or IsExpanded are mirrored; other
            // ToolLink changes are ignored.
            if (e.PropertyName.Equals(nameof(IsEnabled)))
                IsEnabled = ToolLink.IsEnabled;
            if (e.PropertyName.Equals(nameof(IsExpanded)))
                IsExpanded = ToolLink.IsExpanded;
        }

        public event EventHandler PageNotificationCountChanged;

        private void ChildPage_NotificationCountChanged(object sender, EventArgs e)
        {
            // Child counts are the subtree totals minus this page's own counts; e.g. own
            // ErrorCount 2 with children totalling 3 and 1 gives GetTotalErrorCount 6 and
            // ChildErrorCount 4.
            PageViewModel.PageStatus.ChildErrorCount = GetTotalErrorCount() - PageViewModel.PageStatus.ErrorCount;
            PageViewModel.PageStatus.ChildWarningCount = GetTotalWarningCount() - PageViewModel.PageStatus.WarningCount;
            PageViewModel.PageStatus.ChildInfoCount = GetTotalInfoCount() - PageViewModel.PageStatus.InfoCount;

            // The original sender is passed on, so each ancestor recomputes its own child counts
            // in turn up to the root.
            PageNotificationCountChanged?.Invoke(sender, e);
        }

        private void Page_NotificationCountChanged(object sender, EventArgs e)
        {
            PageNotificationCountChanged?.Invoke(sender, e);
        }

        public int GetTotalErrorCount()
        {
            // Recursive sum over this page and every descendant; a leaf returns only its own
            // count.
            return PageViewModel.PageStatus.ErrorCount + this.Children.Sum(c => c.GetTotalErrorCount());
        }

        public int GetTotalWarningCount()
        {
            return PageViewModel.PageStatus.WarningCount + this.Children.Sum(c => c.GetTotalWarningCount());
        }
        public int GetTotalInfoCount()
        {
            return PageViewModel.PageStatus.InfoCount + this.Children.Sum(c => c.GetTotalInfoCount());
        }

        ~PageLinkViewModel()
        {
            Dispose(false);
        }

        public IPageLink ToolLink { get; set; }

        public PageViewModel PageViewModel { get; set; }

        public IEnumerable<PageLinkViewModel> Children => _children;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing a node also disposes its PageViewModel and, recursively, every child node
        /// together with their page view models.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ToolLink != null)
                {
                    ToolLink.PropertyChanged -= ToolLinkOnPropertyChanged;
                }
                if (PageViewModel != null)
                {
                    PageViewModel.PageStatus.NotificationCountChanged -= Page_NotificationCountChanged;
                }
                PageViewModel?.Dispose();

                if (_children != null)
                {
                    foreach (var child in _children)
                    {
                        child?.Dispose();
                    }

                    // Children are disposed at once, but emptying the collection is posted to the
                    // dispatcher, so it happens later.
                    _uiContext.Dispatcher.InvokeAsync(() => _children.Clear());
                }
            }
        }

        public override string ToString()
        {
            return PageViewModel.Name;
        }
    }
}
