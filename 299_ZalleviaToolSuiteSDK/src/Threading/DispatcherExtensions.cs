using System;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public static class DispatcherExtensions
    {
        public static void DoEvents(this Dispatcher dispatcher, DispatcherPriority priority = DispatcherPriority.ApplicationIdle)
        {
            // The empty delegate runs only after everything queued above the given priority, so by
            // default pending input and rendering are processed first; it blocks when called off
            // the dispatcher thread.
            dispatcher.Invoke(new Action(() => { }), priority);
        }
    }
}
