using System;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Arguments sent with events containing the right tool instance.
    /// </summary>
    public class ToolEventArgs
    {
        /// <summary>
        /// Standard constructor for the ToolEventArgs.
        /// </summary>
        /// <param name="instanceGuid">unique guid for the instance, this should be the same for each event (must not be empty Guid)</param>
        /// <param name="tool">the tool instance (must not be null)</param>
        public ToolEventArgs(Guid instanceGuid, ITool tool)
        {
            // Neither argument is checked, so the documented non-empty and non-null requirements
            // are up to the caller.
            InstanceGuid = instanceGuid;
            Tool = tool;
        }

        /// <summary>
        /// Gets the instance guid assigned to the tool.
        /// </summary>
        public Guid InstanceGuid { get; }

        /// <summary>
        /// Gets the tool which issued this event.
        /// </summary>
        public ITool Tool { get; }
    }
}
