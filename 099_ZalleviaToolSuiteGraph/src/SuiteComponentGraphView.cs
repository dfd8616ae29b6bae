/*
 * Presents the part of a larger suite graph that the source reports as the network around one
 * start component, optionally narrowed by a connection type. Components and Connections are
 * recomputed on every read by asking the source graph for that network. ContainsComponent,
 * ContainsConnection and ExportData build on these two properties. GetComponent, GetConnection and
 * GetConnections search the whole source graph rather than the view. The in and out connection
 * queries are passed straight to the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph
{
    public class SuiteComponentGraphView<TComponent, TConnection> : IComponentGraphBase, IExportData<ComponentGraphData>
        where TComponent : SuiteComponentBase
        where TConnection : SuiteConnectionBase, IEdge<TComponent>
    {
        private readonly Guid _componentId;
        private readonly Guid _connectionType;
        private readonly SuiteComponentGraphBase<TComponent, TConnection> _source;

        public SuiteComponentGraphView(SuiteComponentGraphBase<TComponent, TConnection> source, Guid componentId)
            : this(source, componentId, Guid.Empty)
        {
        }

        /// <summary>
        /// The two-argument constructor passes Guid.Empty here, and it is forwarded to the network
        /// lookups unchanged.
        /// </summary>
        public SuiteComponentGraphView(SuiteComponentGraphBase<TComponent, TConnection> source, Guid componentId, Guid connectionType)
        {
            _source = source;
            _componentId = componentId;
            _connectionType = connectionType;
        }

        public ComponentGraphData ExportData()
        {
            // One cache is passed to both the component and the connection exports, so all items
            // exported in this call share it.
            Dictionary<object, object> exportCache = new Dictionary<object, object>();
            return new ComponentGraphData
            {
                Components = Components.Select(c => c.ExportData(exportCache)).ToList(),
                Connections = Connections.Select(c => c.ExportData(exportCache)).ToList()
            };
        }

        public bool ContainsComponent(Guid componentId)
        {
            return Components.Any(c => c.Id == componentId);
        }

        public bool ContainsConnection(Guid connectionId)
        {
            return Connections.Any(c => c.Id == connectionId);
        }

        public TComponent GetComponent(Guid id)
        {
            // Searches every vertex of the source graph, so an id outside this view is still
            // found; returns null when no vertex matches.
            return _source.Vertices.FirstOrDefault(c => c.Id == id);
        }

        IComponent IComponentGraphBase.GetComponent(Guid id)
        {
            return GetComponent(id);
        }

        public IConnection GetConnection(Guid id)
        {
            return _source.Edges.FirstOrDefault(c => c.Id == id);
        }

        IConnection IComponentGraphBase.GetConnection(Guid id)
        {
            return GetConnection(id);
        }

        public IEnumerable<TConnection> GetConnections(Guid componentId)
        {
            // Matches connections where the component is either end, across the whole source
            // graph; the view's connection type is not applied here.
            return _source.Edges.Where(c => c.SourceComponent.Id == componentId || c.TargetComponent.Id == componentId);
        }

        IEnumerable<IConnection> IComponentGraphBase.GetConnections(Guid componentId, Guid? connectionType)
        {
            // The connectionType argument is ignored, so this returns the same result as the
            // public overload.
            return GetConnections(componentId);
        }

        IEnumerable<IConnection> IComponentGraphBase.GetInConnections(Guid componentId, Guid? connectionType)
        {
            return ((IComponentGraphBase) _source).GetInConnections(componentId, connectionType);
        }

        IEnumerable<IConnection> IComponentGraphBase.GetOutConnections(Guid componentId, Guid? connectionType)
        {
            return ((IComponentGraphBase) _source).GetOutConnections(componentId, connectionType);
        }

        public IEnumerable<TComponent> Components
        {
            // The start component is looked up by id on each read, so it is null whenever that id
            // is absent from the source graph.
            get { return _source.GetNetworkComponents(GetComponent(_componentId), _connectionType); }
        }

        IEnumerable<IComponent> IComponentGraphBase.Components
        {
            get { return Components; }
        }

        public IEnumerable<TConnection> Connections
        {
            // Like Components, this is evaluated anew on every read with the same start component
            // and connection type.
            get { return _source.GetNetworkConnections(GetComponent(_componentId), _connectionType); }
        }

        IEnumerable<IConnection> IComponentGraphBase.Connections
        {
            get { return Connections; }
        }
    }
}
