/*
 * Declares a disposable, messenger-aware custom view with a Guid identity and an editable name,
 * holding a list of trace record graphs.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IMultiTraceRecordCustomView:IDisposable,INeedMessenger
    {
        Guid Id { get; }
        string Name { get; set; }
        IList<IMultiTraceRecordsGraph> Graphs { get; }
        void RemoveGraph(IMultiTraceRecordsGraph graph);
        /// <summary>
        /// A GraphType is supplied only when adding a graph; removal takes just the graph instance.
        /// </summary>
        void AddGraph(IMultiTraceRecordsGraph multiTraceRecordsGraph, GraphType graphType);
    }
}
