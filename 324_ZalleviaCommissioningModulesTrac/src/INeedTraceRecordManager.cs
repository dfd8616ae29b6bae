/*
 * Supplies the trace record manager as a delegate, invoked when it is needed.
 */
using System;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface INeedTraceRecordManager
    {
        Func<ITraceRecordManager> TraceRecordManager { get; set; }
    }
}
