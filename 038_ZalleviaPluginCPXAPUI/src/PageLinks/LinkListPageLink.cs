/*
 * Builds a plugin page that shows a list of links, together with its PluginPageLink node, the
 * first time Link is read. The class then subscribes to the node's child add, remove, move and
 * insert events, and to Name and PageKey changes on each added or inserted child's page. On any of
 * these it rebuilds the items of the view model's link category from the node's current children.
 * DisposeManaged removes these subscriptions. The view model must hold exactly one category,
 * because the rebuild reads it with Single().
 */
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.Plugin.CPX_AP.UI.Views.Base;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls.LinkCategoriesControl;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Plugin.CPX_AP.UI.PageLinks
{
    internal class LinkListPageLink : DisposableBase
    {
        private readonly INavigationService _navigationService;
        private readonly string _contextKey;
        private readonly string _name;
        private readonly string _pageKey;
        private readonly string _helpFileName;
        private readonly string _fullQualifiedHelpPageName;
        private readonly Action<object> _resolveNeeds;
        private readonly bool _keepActiveOnSuspended;

        /// <summary>
        /// Both fields stay null until Link is first read, which is why DisposeManaged checks for
        /// null before unsubscribing.
        /// </summary>
        private PageBase _linkListPage;
        private PluginPageLink _linkListPageLink;

        public LinkListPageLink(
            INavigationService navigationService,
            string contextKey,
            string name,
            string pageKey,
            string helpFileName,
            string fullQualifiedHelpPageName,
            Action<object> resolveNeeds,
            bool keepActiveOnSuspended = true)
        {
            // Only the navigation service is checked; the strings and the resolveNeeds callback
            // may be null and are stored as given.
            _navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
            _contextKey = contextKey;
            _name = name;
            _pageKey = pageKey;
            _helpFileName = helpFileName;
            _fullQualifiedHelpPageName = fullQualifiedHelpPageName;
            _resolveNeeds = resolveNeeds;
            _keepActiveOnSuspended = keepActiveOnSuspended;
        }

        public PluginPageLink Link
        {
            get
            {
                // The page, its category and the link are built only on the first read; later
                // reads return the cached link.
                if (_linkListPageLink is null)
                {
                    // The help file name is passed as a method that returns the stored value, not
                    // as the string itself.
                    _linkListPage = new GenericPluginPage<LinkListPageView, LinkListPageViewModel>(
                        _name,
                        _pageKey,
                        GetHelpFileName,
                        _fullQualifiedHelpPageName,
                        _resolveNeeds,
                        _keepActiveOnSuspended);

                    ((LinkListPageViewModel)_linkListPage.GetOrCreateViewModel()).LinkCategories = new ObservableCollection<LinkCategory>
                    {
                        new LinkCategory(new ObservableCollection<ILinkItem>(), _linkListPage.Name)
                    };

                    // The single category must already exist here, since every later rebuild
                    // expects exactly one.
                    _linkListPageLink = CreateLinkListPageLink(_linkListPage);

                    // resolveNeeds is optional and receives the page only after its link has been
                    // created.
                    _resolveNeeds?.Invoke(_linkListPage);

                    // Update link list when sub links change
                    _linkListPageLink.PageLinkAdded += OnPageLinkAdded;
                    _linkListPageLink.PageLinkRemoved += OnPageLinkRemoved;
                    _linkListPageLink.PageLinkMoved += OnPageLinkMoved;
                    _linkListPageLink.PageLinkInserted += OnPageLinkInserted;
                }

                return _linkListPageLink;
            }
        }

        /// <summary>
        /// A virtual factory so a subclass can supply its own link type; it is called once, during
        /// the first read of Link.
        /// </summary>
        protected virtual PluginPageLink CreateLinkListPageLink(IPluginPage page)
        {
            return new PluginPageLink(page);
        }

        protected override void DisposeManaged()
        {
            // Only children present at disposal are detached; the list is copied first so the loop
            // does not walk the live collection.
            base.DisposeManaged();

            if (_linkListPageLink != null)
            {
                _linkListPageLink.PageLinkAdded -= OnPageLinkAdded;
                _linkListPageLink.PageLinkRemoved -= OnPageLinkRemoved;
                _linkListPageLink.PageLinkMoved -= OnPageLinkMoved;
                _linkListPageLink.PageLinkInserted -= OnPageLinkInserted;

                foreach (var pageLink in _linkListPageLink.Children.OfType<PluginPageLink>().ToList())
                {
                    DeregisterSubLinkEvents(pageLink);
                }
            }
        }

        /// <summary>
        /// The insert position is not needed because the rebuild always covers all children in
        /// their current order.
        /// </summary>
        private void OnPageLinkInserted(PluginPageLink parentLink, int arg2, PluginPageLink insertedLink)
        {
            RegisterSubLinkEvents(insertedLink);
            UpdateLinkListPageViewModel();
        }

        /// <summary>
        /// A move changes only the order, so no subscription changes are needed before the rebuild.
        /// </summary>
        private void OnPageLinkMoved(PluginPageLink movedLink, int oldIndex, int newIndex)
        {
            UpdateLinkListPageViewModel();
        }

        private void OnPageLinkRemoved(PluginPageLink parentLink, PluginPageLink removedLink)
        {
            // The removed page is detached first so its later property changes no longer trigger
            // rebuilds.
            DeregisterSubLinkEvents(removedLink);
            UpdateLinkListPageViewModel();
        }

        private void OnPageLinkAdded(PluginPageLink parentLink, PluginPageLink addedLink)
        {
            RegisterSubLinkEvents(addedLink);
            UpdateLinkListPageViewModel();
        }

        private void RegisterSubLinkEvents(PluginPageLink subPageLink)
        {
            subPageLink.PluginPage.PropertyChanged += SubPageLinkOnPropertyChanged;
        }

        private void DeregisterSubLinkEvents(PluginPageLink subPageLink)
        {
            subPageLink.PluginPage.PropertyChanged -= SubPageLinkOnPropertyChanged;
        }

        /// <summary>
        /// Only Name or PageKey changes cause a rebuild; any other property change is ignored.
        /// </summary>
        private void SubPageLinkOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(PageBase.Name):
                case nameof(PageBase.PageKey):
                    {
                        UpdateLinkListPageViewModel();
                        break;
                    }
            }
        }

        private void UpdateLinkListPageViewModel()
        {
            // Single() throws if the category count is not exactly one; it returns the category
            // created when Link was first read.
            var linkCategory = ((LinkListPageViewModel)((PageBase)_linkListPageLink.PluginPage).GetOrCreateViewModel())
                .LinkCategories.Single();

            // Recreate category list
            var newItems = new ObservableCollection<ILinkItem>();
            // One item is made per child, in child order, from its navigation key and page name;
            // for example, three children give three items in the same order.
            foreach (var pageLink in _linkListPageLink.Children.ToList())
            {
                newItems.Add(new NavigationServiceLinkItem(_navigationService, _contextKey,
                    pageLink.NavigationKey, pageLink.Page.Name));
            }

            // The whole item collection is replaced rather than cleared and refilled.
            linkCategory.Items = newItems;
        }

        /// <summary>
        /// Returns the help file name stored at construction.
        /// </summary>
        private string GetHelpFileName()
        {
            return _helpFileName;
        }
    }
}
