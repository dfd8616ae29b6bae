using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;

namespace Zallevia.Commissioning.Modules.Trace
{
    // The single and multi trace record managers and the file serializers use it; its multi trace twin is
    // MultiTraceRecordsCustomView.

    /// <summary>
    /// A named set of graphs of a trace record. Graph add and remove are announced through Messenger when it is set.
    /// </summary>
    public class TraceRecordCustomView : ObservableBase, ITraceRecordCustomView
    {
        public TraceRecordCustomView(IEnumerable<ITraceRecordGraph> graphs)
        {
            Graphs = graphs.ToList();
        }

        public Guid Id { get; } = Guid.NewGuid();

        public IMessenger Messenger { get; set; }

        public string Name { get; set; }

        public IList<ITraceRecordGraph> Graphs { get; }

        public void RemoveGraph(ITraceRecordGraph graph)
        {
            if (graph == null)
            {
                return;
            }

            Graphs.Remove(graph);

            Messenger?.Send(TraceMessageTypeDefines.TraceRecordCustomViewGraphRemoved, this,
                new DataMessageArgs<ITraceRecordGraph>(graph, LoggingLevel.Verbose, "Trace record custom view graph removed"));
        }

        public void AddGraph(ITraceRecordGraph traceRecordGraph, GraphType graphType)
        {
            if (traceRecordGraph == null || Graphs.Contains(traceRecordGraph))
            {
                return;
            }

            Graphs.Add(traceRecordGraph);

            Messenger?.Send(TraceMessageTypeDefines.TraceRecordCustomViewGraphAdded, this,
                new DataMessageArgs<ITraceRecordGraph>(traceRecordGraph, LoggingLevel.Verbose, "Trace record custom view graph added"));
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            foreach (var graph in Graphs)
            {
                graph.Dispose();
            }
        }
    }
}
