using System;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    /// <summary>
    /// Represents an event argument when ToolTip changes.
    /// </summary>
    public class ToolTipChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the resource key for new ToolTip.
        /// </summary>
        public string ToolTip { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipChangedEventArgs"/> class.
        /// </summary>
        /// <param name="newToolTip">New ToolTip resource key.</param>
        public ToolTipChangedEventArgs(string newToolTip)
        {
            // Stored unchanged with no null or empty check, so handlers must cope with a null or
            // empty key; the value cannot change after construction.
            ToolTip = newToolTip;
        }
    }
}
