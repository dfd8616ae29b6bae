using System;
using System.Collections.Generic;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes the data of the standard workspace.
    /// It contains all page links for the navigation tree and the sidebars.
    /// </summary>
    public interface IStandardWorkspace
    {
        /// <summary>
        /// Event fired, if one of the sidebar lists changes (adding or removing a sidebar).
        /// </summary>
        event EventHandler SidebarsChanged;

        /// <summary>
        /// Gets a list of all sidebars for the left side of the whole host, that might become available sometime during runtime.
        /// </summary>
        IEnumerable<ISidebar> LeftSidebars { get; }

        /// <summary>
        /// Gets a list of all sidebars for the right side of the whole host, that might become available sometime during runtime.
        /// </summary>
        IEnumerable<ISidebar> RightSidebars { get; }

        /// <summary>
        /// Gets the default page to use if no page is selected.
        /// </summary>
        IPage StartPage { get; }

        /// <summary>
        /// Gets the interface for the list of pages (like a tree).
        /// </summary>
        IPageNavigation PageNavigation { get; }
    }
}
