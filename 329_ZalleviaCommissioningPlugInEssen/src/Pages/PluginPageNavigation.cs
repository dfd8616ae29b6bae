/*
 * Holds the top-level plugin page links and the selected link for the navigation view. Each link
 * is subscribed on add and unsubscribed on removal, and its events, including those bubbled up
 * from deeper descendants, are raised again on this object. Every structural change, at the top
 * level or nested, also raises LinksUpdated, so one listener can refresh the whole tree. Adding or
 * inserting a link calls SetForceResume on its page before the link enters the collection.
 */
using System;
using Zallevia.Commissioning.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages
{
    public class PluginPageNavigation : DisposableBase, IPageNavigation
    {
        private readonly ObservableCollection<PluginPageLink> _pageLinks;
        private IPageLink _selectedLink;

        public PluginPageNavigation()
        {
            _pageLinks = new ObservableCollection<PluginPageLink>();
        }

        /// <inheritdoc />
        public IEnumerable<IPageLink> Links => _pageLinks;

        /// <inheritdoc />
        public IPageLink SelectedLink
        {
            get => _selectedLink;
            set
            {
                // Only a different reference raises SelectedLinkChanged. The value is not checked
                // against Links, and null clears the selection.
                if (ReferenceEquals(value, _selectedLink))
                {
                    return;
                }

                _selectedLink = value;
                InvokeSelectedLinkChanged();
            }
        }

        /// <summary>
        /// Invokes <see cref="SelectedLinkChanged"/>
        /// </summary>
        protected virtual void InvokeSelectedLinkChanged()
        {
            SelectedLinkChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invokes the links changed event
        /// </summary>
        protected virtual void InvokeLinksUpdated()
        {
            LinksUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        public event EventHandler LinksUpdated;
        /// <inheritdoc />
        public event EventHandler SelectedLinkChanged;

        /// <summary>
        /// The sender is this navigation for top-level changes, or the PluginPageLink whose
        /// children changed for nested ones.
        /// </summary>
        public event Action<object, PluginPageLink> PageLinkAdded;
        public event Action<object, int, PluginPageLink> PageLinkInserted;
        public event Action<object, PluginPageLink> PageLinkRemoved;
        public event Action<object, int, int> PageLinkMoved;

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // UnRegister all page link events
            foreach (PluginPageLink link in _pageLinks)
            {
                DeregisterPageLinkEvents(link);
            }

            // Delete items
            _pageLinks.Clear();

            // LinksUpdated is raised once after Clear, so listeners see the empty list. No
            // PageLinkRemoved is raised per link.
            InvokeLinksUpdated();
        }

        public void AddPageLink(PluginPageLink link)
        {
            if (link == null)
            {
                return;
            }

            if (_pageLinks.Contains(link))
            {
                return;
            }

            // SetForceResume is called only for links added here at the top level. Child links
            // added later through PluginPageLink do not get this call.
            link.PluginPage?.SetForceResume();
            _pageLinks.Add(link);
            RegisterPageLinkEvents(link);
            PageLinkAdded?.Invoke(this, link);
            InvokeLinksUpdated();
        }

        public void InsertPageLink(int index, PluginPageLink link)
        {
            if (link == null)
            {
                return;
            }

            if (_pageLinks.Contains(link))
            {
                return;
            }

            link.PluginPage?.SetForceResume();
            // An out-of-range index throws from Insert after SetForceResume has run, but before
            // registration or any event.
            _pageLinks.Insert(index, link);
            RegisterPageLinkEvents(link);
            PageLinkInserted?.Invoke(this, index, link);
            InvokeLinksUpdated();
        }

        public void RemovePageLink(PluginPageLink link)
        {
            if (link == null)
            {
                return;
            }

            if (!_pageLinks.Contains(link))
            {
                return;
            }

            _pageLinks.Remove(link);
            DeregisterPageLinkEvents(link);
            PageLinkRemoved?.Invoke(this, link);
            InvokeLinksUpdated();
        }

        public void MovePageLink(int oldIndex, int newIndex)
        {
            // There is no index guard. Move throws on a bad index, and both events follow only a
            // successful move.
            _pageLinks.Move(oldIndex, newIndex);
            PageLinkMoved?.Invoke(this, oldIndex, newIndex);
            InvokeLinksUpdated();
        }

        private void RegisterPageLinkEvents(PluginPageLink link)
        {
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

        /// <summary>
        /// Nested changes also raise LinksUpdated. For example, a grandchild removal reaches here
        /// as PageLinkRemoved, with the grandchild's parent as sender, followed by LinksUpdated.
        /// </summary>
        private void LinkOnPageLinkRemoved(PluginPageLink sender, PluginPageLink link)
        {
            PageLinkRemoved?.Invoke(sender, link);
            InvokeLinksUpdated();
        }

        private void LinkOnPageLinkMoved(PluginPageLink sender, int oldIndex, int newIndex)
        {
            PageLinkMoved?.Invoke(sender, oldIndex, newIndex);
            InvokeLinksUpdated();
        }

        private void LinkOnPageLinkInserted(PluginPageLink sender, int index, PluginPageLink link)
        {
            PageLinkInserted?.Invoke(sender, index, link);
            InvokeLinksUpdated();
        }

        private void LinkOnPageLinkAdded(PluginPageLink sender, PluginPageLink obj)
        {
            PageLinkAdded?.Invoke(sender, obj);
            InvokeLinksUpdated();
        }
    }
}
