using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.SuiteUI.PlugInSide.ToolView
{
    /// <summary>
    /// The page tree of a tool workspace: the top level links (each with its children) and the selected one.
    /// </summary>
    // The workspaces of the drives UI (067) and the CMMT-AS UI (055) add, insert and remove their page links and select
    // the page the user asks for.
    public class PageNavigation : IPageNavigation
    {
        private readonly List<IPageLink> _links = new List<IPageLink>();
        private IPageLink _selectedLink;

        public event EventHandler LinksUpdated;

        public event EventHandler SelectedLinkChanged;

        public IEnumerable<IPageLink> Links => _links.ToList();

        public IPageLink SelectedLink
        {
            get => _selectedLink;
            set
            {
                if (ReferenceEquals(_selectedLink, value))
                {
                    return;
                }

                _selectedLink = value;
                SelectedLinkChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void AddPageLink(IPageLink link)
        {
            InsertPageLink(_links.Count, link);
        }

        public void InsertPageLink(int index, IPageLink link)
        {
            if (link == null || _links.Contains(link))
            {
                return;
            }

            _links.Insert(Math.Max(0, Math.Min(index, _links.Count)), link);
            LinksUpdated?.Invoke(this, EventArgs.Empty);
        }

        public void RemovePageLink(IPageLink link)
        {
            if (!_links.Remove(link))
            {
                return;
            }

            if (ReferenceEquals(SelectedLink, link))
            {
                SelectedLink = null;
            }

            LinksUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tells the navigation that a link's children changed.
        /// </summary>
        public void RaiseLinksUpdated() => LinksUpdated?.Invoke(this, EventArgs.Empty);

        public void Dispose()
        {
            _links.Clear();
        }
    }

    /// <summary>
    /// A link to one page in the page tree, with its child links.
    /// </summary>
    public class PageLink : IPageLink
    {
        private readonly List<IPageLink> _children = new List<IPageLink>();
        private readonly PageNavigation _navigation;
        private bool _isExpanded;
        private bool _isEnabled = true;

        public PageLink(IPage page, PageNavigation navigation, string navigationKey)
        {
            Page = page;
            _navigation = navigation;
            NavigationKey = navigationKey;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid Id { get; } = Guid.NewGuid();

        public string NavigationKey { get; }

        public IPage Page { get; }

        public IEnumerable<IPageLink> Children => _children.ToList();

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEnabled)));
            }
        }

        public void AddChildLink(IPageLink link)
        {
            if (link == null || _children.Contains(link))
            {
                return;
            }

            _children.Add(link);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Children)));
            _navigation?.RaiseLinksUpdated();
        }

        public void RemoveChildLink(IPageLink link)
        {
            if (_children.Remove(link))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Children)));
                _navigation?.RaiseLinksUpdated();
            }
        }

        public void Dispose()
        {
            _children.Clear();
        }
    }
}
