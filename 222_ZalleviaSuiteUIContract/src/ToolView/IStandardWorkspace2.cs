using System;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes the data of the standard workspace.
    /// It contains all page links for the navigation tree and the sidebars.
    /// </summary>
    public interface IStandardWorkspace2 : IStandardWorkspace
    {
        /// <summary>
        /// Event fired when either the left or right sidebar is changed (set or removed).
        /// </summary>
        event EventHandler SelectedSidebarsChanged;

        /// <summary>
        /// Gets or sets the identifier of the left sidebar in <see cref="LeftSidebars"/>.
        /// </summary>
        Guid SelectedLeftSidebar { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the right sidebar in <see cref="RightSidebars"/>.
        /// </summary>
        Guid SelectedRightSidebar { get; set; }
    }
}
