/*
 * Fixes the generic graph base to SuiteComponentBase and SuiteConnectionBase. Its factory
 * overrides build those items from data during import, passing the cache and id override straight
 * through. GetFilteredGraph returns a SuiteComponentGraphView built on this graph, narrowed by
 * component id and, in the second overload, also by connection type.
 */
using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Graph
{
    public class SuiteComponentGraphBase : SuiteComponentGraphBase<SuiteComponentBase, SuiteConnectionBase>
    {
        #region methods

        protected override SuiteComponentBase CreateComponent(ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            return new SuiteComponentBase(data, importCache, idOverrideFunc);
        }



        protected override SuiteConnectionBase CreateConnection(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            return new SuiteConnectionBase(data, importCache, idOverrideFunc);
        }



        public override IComponentGraphBase GetFilteredGraph(Guid componentId)
        {
            // The view receives this graph instance itself together with the component id.
            return new SuiteComponentGraphView<SuiteComponentBase, SuiteConnectionBase>(this, componentId);
        }



        public override IComponentGraphBase GetFilteredGraph(Guid componentId, Guid connectionType)
        {
            return new SuiteComponentGraphView<SuiteComponentBase, SuiteConnectionBase>(this, componentId, connectionType);
        }
        #endregion
    }
}
