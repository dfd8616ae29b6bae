/*
 * A named custom view with a Guid that owns a list of graphs; AddGraph takes the GraphType
 * separately from the graph. It needs a messenger and is disposable.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecordCustomView : IDisposable, INeedMessenger
    {
        Guid Id { get; }

        string Name { get; set; }

        IList<ITraceRecordGraph> Graphs { get; }

        void RemoveGraph(ITraceRecordGraph graph);

        void AddGraph(ITraceRecordGraph traceRecordGraph, GraphType graphType);
    }
}
