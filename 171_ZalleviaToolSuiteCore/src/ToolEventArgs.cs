/*
 * Event payload pairing a tool with its instance GUID, both set once by the constructor.
 */
using System;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.Core
{
    public class ToolEventArgs
    {
        public ToolEventArgs(Guid instanceGuid, ITool tool)
        {
            InstanceGuid = instanceGuid;
            Tool = tool;
        }

        public Guid InstanceGuid { get; }
        public ITool Tool { get; }
    }
}
