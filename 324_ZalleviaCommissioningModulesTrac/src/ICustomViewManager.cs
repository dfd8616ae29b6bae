/*
 * Custom view operations shared by both record managers: list, add for the selected parent,
 * remove, rename, add a graph of a GraphType, remove a graph, and check a name against those in
 * use. RemoveCustomView returns a bool.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ICustomViewManager
    {
        IReadOnlyList<ITraceRecordCustomView> CustomViewList { get; }

        void AddCustomViewForSelectedParent();

        bool RemoveCustomView(ITraceRecordCustomView traceRecordCustomView);

        void AddGraphInCustomView(ITraceRecordCustomView traceRecordCustomView, GraphType graphType);

        void RemoveGraphFromCustomView(ITraceRecordCustomView traceRecordCustomView);

        void RenameCustomView(ITraceRecordCustomView traceRecordCustomView, string newName);

        bool IsSameViewNameAlreadyUsed(string newViewName, string existingViewName);
    }
}
