/*
 * Declares a disposable, messenger-aware container for multi-trace records: a read-only record
 * list with a settable selection, and operations to add and remove records, trace records inside
 * them, and custom views.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IMultiTraceRecords : IDisposable,INeedMessenger
    {
        IReadOnlyList<IMultiTraceRecord> MultiTraceRecordList { get; }
        IMultiTraceRecord SelectedMultiTraceRecord { get; set; }
        void AddMultiTraceRecord(IMultiTraceRecord multiTraceRecord);
        void AddCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView);
        /// <summary>
        /// Both graph operations take only the view, not a graph, so the signature leaves the
        /// affected graph open.
        /// </summary>
        void AddGraphInCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView);
        void RemoveGraphFromCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView);
        /// <summary>
        /// The remove methods return bool, while every add method returns void.
        /// </summary>
        bool RemoveMultiTraceRecord(IMultiTraceRecord multiTraceRecord);
        bool RemoveTraceRecord(ITraceRecord traceRecord);
        void AddTraceRecord(IMultiTraceRecord multiTraceRecord, ITraceRecord traceRecord);
        bool RemoveCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView);
        void CreateCustomView(IMultiTraceRecord multiTraceRecord);
    }
}
