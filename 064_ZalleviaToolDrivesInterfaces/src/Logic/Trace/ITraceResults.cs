/*
 * Holds the trace result list, a selected result and a separate last over-plot result. Results are
 * added, removed, or imported from CSV text or byte data with a file name. The copy methods move a
 * result from the list or the selection into the over-plot slot and back, and
 * CheckTraceResultIsInTraceResultList tests membership.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Trace
{
    public interface ITraceResults : IDisposable
    {
        IReadOnlyList<ITraceResult> TraceResultList { get; }

        ITraceResult LastOverPlotResult { get; }

        ITraceResult SelectedTraceResult { get; set; }

        void ImportCsvTrace(string fileContent, string fileName);

        void ImportFdmTrace(byte[] dataBytes, string fileName);

        void AddTraceResult(ITraceResult traceResult);

        void RemoveTraceResult(ITraceResult traceResult);

        void SuspendEventing();
        void ResumeEventing();

        void CopyLastOverPlotResultToTraceResultList();

        void CopyLastTraceResultToLastOverPlotResult();

        void CopyTraceResultToLastOverPlotResult(ITraceResult traceResult);

        void CopySelectedTraceResultToLastOverPlotResult();

        bool CheckTraceResultIsInTraceResultList(ITraceResult traceResult);
    }
}
