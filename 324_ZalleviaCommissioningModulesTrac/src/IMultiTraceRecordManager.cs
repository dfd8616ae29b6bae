/*
 * Manages multi trace records, the currently selected one and the graph types views may use, and
 * moves single trace records into and out of them. Custom view handling comes from
 * ICustomViewManager, and a messenger and initialization come through its other base interfaces.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IMultiTraceRecordManager : ICustomViewManager, IManager, IDisposable, INeedMessenger,
        INeedInitialization
    {
        IReadOnlyList<IMultiTraceRecord> MultiTraceRecordList { get; }

        IMultiTraceRecord SelectedMultiTraceRecord { get; set; }

        IEnumerable<GraphType> SupportedGraphTypes { get; }
        GraphType DefaultGraphType { get; }

        void AddSupportedGraphType(IEnumerable<GraphType> graphTypes, GraphType defaultGraphType);

        void AddMultiTraceRecord(IMultiTraceRecord multiTraceRecord);

        bool RemoveMultiTraceRecord(IMultiTraceRecord multiTraceRecord);

        /// <summary>
        /// Takes only the trace record, without its multi record.
        /// </summary>
        bool RemoveTraceRecord(ITraceRecord traceRecord);

        void AddTraceRecord(IMultiTraceRecord multiTraceRecord, ITraceRecord traceRecord);

        void CreateCustomView(IMultiTraceRecord multiTraceRecord);
    }
}
