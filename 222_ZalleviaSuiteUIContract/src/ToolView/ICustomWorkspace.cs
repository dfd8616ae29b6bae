using System;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes a workspace.
    /// </summary>
    public interface ICustomWorkspace : IDisposable
    {
        /// <summary>
        /// Gets the viewReference for the content area view.
        /// </summary>
        ViewReference Content { get; }

        /// <summary>
        /// Event fired when the content of the workspace has changed, e.g. the ViewModel behind the content view reference has been changed.
        /// </summary>
        event EventHandler ContentChanged;
    }
}
