/*
 * Event arguments that carry a RemoveTraceArgs through a standard EventHandler.
 */
using System;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class RemoveTraceResultWrapperArgs : EventArgs
    {
        public RemoveTraceResultWrapperArgs(RemoveTraceArgs args)
        {
            RemoveTraceArgs = args;
        }

        public RemoveTraceArgs RemoveTraceArgs { get; }
    }
}
