using System;
using System.Collections.Generic;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes the page list of the workspace.
    /// </summary>
    public interface IPageNavigation : IDisposable
    {
        /// <summary>
        /// Event fired if one of this structures links are changed.
        /// </summary>
        event EventHandler LinksUpdated;

        /// <summary>
        /// Event fired every time, the selected link was changed.
        /// </summary>
        event EventHandler SelectedLinkChanged;

        /// <summary>
        /// Gets the list of IPageLink entries.
        /// </summary>
        IEnumerable<IPageLink> Links { get; }

        /// <summary>
        /// Gets or sets selected link as IPageLink.
        /// </summary>
        IPageLink SelectedLink { get; set; }
    }
}
