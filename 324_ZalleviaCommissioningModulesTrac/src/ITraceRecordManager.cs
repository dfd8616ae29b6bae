/*
 * Manages the list of single trace records: selection, a last over-plot record, trace mode,
 * live-trace and view-port flags, and supported graph types, on top of the custom view handling
 * from ICustomViewManager. Two events report changes of trace mode and of the view-port flag.
 */
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecordManager : ICustomViewManager, IManager, IDisposable, INeedMessenger,
        INeedInitialization
    {
        event EventHandler<DataEventArgs<TraceMode>> TraceModeChanged;

        event EventHandler<DataEventArgs<bool>> CopyAndBlockViewPortEditChanged;

        IReadOnlyList<ITraceRecord> TraceRecordList { get; }

        ITraceRecord SelectedTraceRecord { get; set; }

        /// <summary>
        /// Has no setter here; the Copy methods below are the only members of this interface that
        /// act on it.
        /// </summary>
        ITraceRecord LastOverPlotTraceRecord { get; }

        TraceMode TraceMode { get; set; }

        bool CombineOnAdd { get; set; }

        bool IsLiveTraceActive { get; set; }

        bool CopyAndBlockViewPortEdit { get; set; }

        IEnumerable<GraphType> SupportedGraphTypes { get; }
        GraphType DefaultGraphType { get; }

        /// <summary>
        /// Sets the supported list together with its default in one call.
        /// </summary>
        void AddSupportedGraphType(IEnumerable<GraphType> graphTypes, GraphType defaultGraphType);

        void AddTraceRecord(ITraceRecord traceRecord);

        void CreateCustomViewForTraceRecord(ITraceRecord traceRecord);

        bool RemoveTraceRecord(ITraceRecord traceRecord);

        /// <summary>
        /// Copies the over-plot record into TraceRecordList; the other three copy into
        /// LastOverPlotTraceRecord from the last record, a given record or the selected record.
        /// </summary>
        void CopyLastOverPlotTraceRecordToTraceRecordList();

        void CopyLastTraceRecordToLastOverPlotTraceRecord();

        void CopyTraceRecordToLastOverPlotTraceRecord(ITraceRecord traceRecord);

        void CopySelectedTraceRecordToLastOverPlotTraceRecord();
    }
}
