using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes the link of a page.
    /// </summary>
    public interface IPageLink : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// The identifier of this page. The link will be removed and re-added if any of its properties
        /// changes (remove + set). This guarantees a flat update of the UI. If link stays the same,
        /// uses properties with change notification to update the UI with zero impact when removing the
        /// page. 
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Unique navigation key for each page.
        /// </summary>
        string NavigationKey { get; }

        /// <summary>
        /// Gets the page.
        /// </summary>
        IPage Page { get; }

        /// <summary>
        /// Gets the page's children.
        /// </summary>
        IEnumerable<IPageLink> Children { get; }

        /// <summary>
        /// Gets or sets a value, indicating whether this page structure is expanded or collapsed.
        /// </summary>
        bool IsExpanded { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this page is selectable.
        /// </summary>
        bool IsEnabled { get; set; }
    }
}
