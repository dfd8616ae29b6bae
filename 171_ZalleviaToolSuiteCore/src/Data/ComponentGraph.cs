/*
 * Specializes the suite graph base for SuiteComponent vertices and SuiteConnection edges. The base
 * builds its items through the two factory overrides and asks the property-changed overrides
 * whether a change matters, with false meaning it is not relevant for dirty tracking. Dirtiness
 * also takes in each component's data-service save flag. Filtered graphs are handed out as
 * ComponentGraphView instances over this graph.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Graph;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Data
{
    public class ComponentGraph : SuiteComponentGraphBase<SuiteComponent, SuiteConnection>
    {
        public ComponentGraph()
        {
        }

        public ComponentGraph(Guid id) : base(id)
        {
        }

        protected override bool EvaluateIsDirty()
        {
            // A graph is dirty if the base says so or if any vertex's data service still needs
            // saving; with no vertices only the base result counts.
            return base.EvaluateIsDirty() || Vertices.Any(component => component.DataService.IsSaveRequired);
        }

        protected override bool OnComponentPropertyChanged(SuiteComponent sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SuiteComponent.LinkedTool):
                case nameof(SuiteComponent.Virgin):
                case nameof(SuiteComponent.ConnectionServiceAdapter):
                    return false;
            }

            // Nested metadata notifications are matched by name prefix and suffix, so a name that
            // starts with MetaData and ends with ToolObjects or Virgin is ignored like the direct
            // properties above.
            if (e.PropertyName.StartsWith("MetaData") && (e.PropertyName.EndsWith(nameof(SuiteComponent.MetaDataDictionary.ToolObjects)) || e.PropertyName.EndsWith(nameof(SuiteComponent.MetaDataDictionary.Virgin))))
            {
                return false;
            }

            // Contains rather than equality also catches nested names that include the save flag;
            // the dirty state is recomputed, and the change is still reported as relevant.
            if (e.PropertyName.Contains(nameof(SuiteComponent.DataService.IsSaveRequired)))
            {
                IsDirty = EvaluateIsDirty();
            }

            return true;
        }

        protected override bool OnConnectionPropertyChanged(SuiteConnection sender, PropertyChangedEventArgs e)
        {
            // Currently we know of actually only one property which could be possibly relevant for a "dirty changed" event
            // If new properties are added to the SuiteConnection class, you have to determine if this "dirty changed" logic is applied
            // for them as well.
            switch (e.PropertyName)
            {
                case nameof(SuiteConnection.Virgin):
                    return false;
            }

            // Uses the same metadata name filter as for components, but only the Virgin suffix is
            // ignored here.
            if (e.PropertyName.StartsWith("MetaData") && e.PropertyName.EndsWith(nameof(SuiteComponent.MetaDataDictionary.Virgin)))
            {
                return false;
            }

            return true;
        }

        protected override SuiteComponent CreateComponent(Zallevia.ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            return new SuiteComponent(data, importCache, idOverrideFunc);
        }

        protected override SuiteConnection CreateConnection(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            return new SuiteConnection(data, importCache, idOverrideFunc);
        }

        /// <summary>
        /// Both overloads wrap this graph in a ComponentGraphView; the second also passes a
        /// connection type to filter by.
        /// </summary>
        public override IComponentGraphBase GetFilteredGraph(Guid componentId)
        {
            return new ComponentGraphView(this, componentId);
        }

        public override IComponentGraphBase GetFilteredGraph(Guid componentId, Guid connectionType)
        {
            return new ComponentGraphView(this, componentId, connectionType);
        }
    }
}
