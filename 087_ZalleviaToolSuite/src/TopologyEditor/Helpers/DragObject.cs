using System;
using System.Windows;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    /// <summary>
    /// Container to drag a control from toolbox to topology editor canvas
    /// </summary>
    public class DragObject
    {
        /// <summary>
        /// Gets or sets the desired size.
        /// </summary>
        /// <value>
        /// The default width and height for initial device icon display.
        /// </value>
        public Size? DesiredSize { get; set; }

        /// <summary>
        /// Gets or sets the type of the content.
        /// </summary>
        /// <value>
        /// The type of the control to create an instance.
        /// </value>
        public Type ContentType { get; set; }
    }
}
