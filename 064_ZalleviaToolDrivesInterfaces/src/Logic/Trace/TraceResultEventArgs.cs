/*
 * Event data carrying a batch of new trace results, which the constructor stores in a settable
 * property.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Trace
{
    public class TraceResultEventArgs : EventArgs
    {
        public TraceResultEventArgs(IEnumerable<ITraceResult> newTraceRecords)
        {
            NewTraceResults = newTraceRecords;
        }

        public IEnumerable<ITraceResult> NewTraceResults { get; set; }
    }
}
