using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.UI
{
    /// <summary>
    /// implements the contract <see cref="IPageNavigation"/>
    /// </summary>
    /// <remarks>use this class to add pages in your tool view</remarks>
    public class PluginPageNavigation : DisposableBase, IPageNavigation
    {
        #region Members

        /// <summary>
        /// Keeps insertion order; duplicates are allowed and Remove takes out only the first match.
        /// </summary>
        private readonly List<IPageLink> _links = new List<IPageLink>();

        /// <summary>
        /// Gets or sets if update links should be suppressed
        /// </summary>
        public bool SuppressUpdateLinks { get; set; }

        #endregion Members

        #region Properties
        /// <inheritdoc/>
        public IEnumerable<IPageLink> Links
        {
            get { return this._links; }
        }

        private IPageLink _selectedLink;

        /// <inheritdoc/>
        public IPageLink SelectedLink
        {
            get { return this._selectedLink; }
            set
            {
                // Setting the same link again raises no event.
                if (Equals(this._selectedLink, value))
                {
                    return;
                }
                this._selectedLink = value;
                this.OnSelectedLinkChanged(this, EventArgs.Empty);
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Adds <see cref="IPageLink" /> to the main navigation bar.
        /// </summary>
        /// <param name="link">The page link contains page content</param>
        public void AddPageLink(IPageLink link)
        {
            this._links.Add(link);
            this.OnLinksUpdated();
        }

        /// <summary>
        /// Inserts the page link to the specified index.
        /// </summary>
        /// <param name="index">The index where its added.</param>
        /// <param name="link">The link containing the page entry.</param>
        public void InsertPageLink(int index, IPageLink link)
        {
            this._links.Insert(index, link);
            this.OnLinksUpdated();
        }

        /// <summary>
        /// Removes the <see cref="IPageLink"/> from this instance of navigation.
        /// </summary>
        /// <param name="link">The page link containing the page.</param>
        public void RemovePageLink(IPageLink link)
        {
            this._links.Remove(link);
            this.OnLinksUpdated();
        }

        /// <summary>
        /// Occurs when [selected link changed].
        /// </summary>
        public event EventHandler SelectedLinkChanged;

        /// <summary>
        /// Called when [selected link changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnSelectedLinkChanged(object sender, EventArgs args)
        {
            SelectedLinkChanged?.Invoke(sender, args);
        }

        /// <summary>
        /// Occurs when [links updated].
        /// </summary>
        public event EventHandler LinksUpdated;

        /// <summary>
        /// Called when [links updated].
        /// </summary>
        public virtual void OnLinksUpdated()
        {
            if (SuppressUpdateLinks)
            {
                return;
            }

            LinksUpdated?.Invoke(this, null);
        }

        #endregion Methods
    }
}
