/*
 * A node in the navigation tree that wraps one plugin page and holds an observable list of child
 * links. It subscribes to each child's structure events and raises them again with the original
 * sender, so a listener on any link sees adds, inserts, moves and removals anywhere below it. It
 * also watches the wrapped page's PropertyChanged and turns PageKey changes into NavigationKey
 * notifications. Disposal unhooks the children, clears them, then detaches the page.
 */
using System;using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages
{
    public class PluginPageLink : ObservableBase, IPageLink
    {
        /// <summary>
        /// Children exposes this collection itself, typed only as IEnumerable, so child-link
        /// changes must go through the methods below to raise events.
        /// </summary>
        private readonly ObservableCollection<PluginPageLink> _childLinks = new ObservableCollection<PluginPageLink>();
        private bool _isEnabled = true;
        private bool _isExpanded;
        private IPluginPage _pluginPage;

        public PluginPageLink(IPluginPage page)
        {
            PluginPage = page ?? throw new ArgumentNullException(nameof(page));
            // A new Guid is made per instance, so two links to the same page still have different
            // Ids.
            Id = System.Guid.NewGuid();
        }

        public IPage Page => PluginPage;

        /// <inheritdoc />
        public IEnumerable<IPageLink> Children => _childLinks;

        public Guid Id { get; }

        public string NavigationKey => PluginPage.PageKey;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Setting the current value again returns early and raises no property change.
                if (value == _isExpanded)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (value == _isEnabled)
                {
                    return;
                }

                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// The first argument of each event is the link whose children changed. That may be a
        /// descendant, because child events are passed on unchanged.
        /// </summary>
        public event Action<PluginPageLink, PluginPageLink> PageLinkAdded;
        public event Action<PluginPageLink, int, PluginPageLink> PageLinkInserted;
        public event Action<PluginPageLink, PluginPageLink> PageLinkRemoved;
        public event Action<PluginPageLink, int, int> PageLinkMoved;

        public void AddChildLink(PluginPageLink pageLink)
        {
            if (pageLink == null)
            {
                return;
            }

            // A duplicate is ignored silently: no registration and no event, so a child is never
            // subscribed twice.
            if (_childLinks.Contains(pageLink))
            {
                return;
            }

            _childLinks.Add(pageLink);
            RegisterPageLinkEvents(pageLink);
            PageLinkAdded?.Invoke(this, pageLink);
        }

        public void InsertChildLink(int index, PluginPageLink pageLink)
        {
            if (pageLink == null)
            {
                return;
            }

            if (_childLinks.Contains(pageLink))
            {
                return;
            }

            // An out-of-range index makes Insert throw before registration or event, so a failed
            // insert leaves nothing half done.
            _childLinks.Insert(index, pageLink);
            RegisterPageLinkEvents(pageLink);
            PageLinkInserted?.Invoke(this, index, pageLink);
        }

        public void MoveChildLink(int oldIndex, int newIndex)
        {
            // Nothing is checked here. Move throws on a bad index, and the event is raised only
            // when the move succeeds.
            _childLinks.Move(oldIndex, newIndex);
            PageLinkMoved?.Invoke(this, oldIndex, newIndex);
        }

        public void RemoveChildLink(PluginPageLink pageLink)
        {
            if (pageLink == null)
            {
                return;
            }

            if (!_childLinks.Contains(pageLink))
            {
                return;
            }

            _childLinks.Remove(pageLink);
            // Unsubscribing stops events from the removed subtree reaching this link and its
            // ancestors.
            DeregisterPageLinkEvents(pageLink);
            PageLinkRemoved?.Invoke(this, pageLink);
        }

        private void RegisterPageLinkEvents(PluginPageLink link)
        {
            // These handlers chain the bubbling. A grandchild's event reaches its parent, which
            // raises it again, and this link raises it once more, keeping the original sender.
            link.PageLinkAdded += LinkOnPageLinkAdded;
            link.PageLinkInserted += LinkOnPageLinkInserted;
            link.PageLinkMoved += LinkOnPageLinkMoved;
            link.PageLinkRemoved += LinkOnPageLinkRemoved;
        }

        private void DeregisterPageLinkEvents(PluginPageLink link)
        {
            link.PageLinkAdded -= LinkOnPageLinkAdded;
            link.PageLinkInserted -= LinkOnPageLinkInserted;
            link.PageLinkMoved -= LinkOnPageLinkMoved;
            link.PageLinkRemoved -= LinkOnPageLinkRemoved;
        }

        private void LinkOnPageLinkRemoved(PluginPageLink sender, PluginPageLink link)
        {
            PageLinkRemoved?.Invoke(sender, link);
        }

        private void LinkOnPageLinkMoved(PluginPageLink sender, int oldIndex, int newIndex)
        {
            PageLinkMoved?.Invoke(sender, oldIndex, newIndex);
        }

        private void LinkOnPageLinkInserted(PluginPageLink sender, int index, PluginPageLink link)
        {
            PageLinkInserted?.Invoke(sender, index, link);
        }

        private void LinkOnPageLinkAdded(PluginPageLink sender, PluginPageLink obj)
        {
            PageLinkAdded?.Invoke(sender, obj);
        }

        public IPluginPage PluginPage
        {
            get => _pluginPage;
            private set
            {
                // Reference equality keeps a repeated assignment from moving handlers or raising
                // notifications.
                if (ReferenceEquals(_pluginPage, value))
                {
                    return;
                }

                if (_pluginPage != null)
                {
                    // The old page is unhooked so its later PageKey changes no longer reach this
                    // link.
                    _pluginPage.PropertyChanged -= PluginPageOnPropertyChanged;
                }

                _pluginPage = value;

                if (_pluginPage != null)
                {
                    _pluginPage.PropertyChanged += PluginPageOnPropertyChanged;
                }

                // An empty property name stands for "all properties", so the handler below raises
                // NavigationKey for the new page when its PageKey is non-null. For a null page it
                // raises nothing.
                PluginPageOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));

                OnPropertyChanged(nameof(PluginPage));
            }
        }

        private void PluginPageOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an all-properties change or a PageKey change can affect NavigationKey. Other
            // property names are ignored.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(PluginPage.PageKey))
            {
                if (PluginPage?.PageKey != null)
                {
                    OnPropertyChanged(nameof(NavigationKey));
                }
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // UnRegister all page link events
            foreach (PluginPageLink link in _childLinks)
            {
                // Clear does not go through RemoveChildLink, so handlers are removed here first,
                // and no PageLinkRemoved event is raised for these children.
                DeregisterPageLinkEvents(link);
            }

            // Delete items
            _childLinks.Clear();

            // Cleanup plugin page last
            PluginPage = null;
        }
    }
}
