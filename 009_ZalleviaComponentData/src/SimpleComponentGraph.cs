/*
 * Holds a graph's components and connections in two lists, imports and exports them as
 * ComponentGraphData, and exposes them as a directed QuickGraph bidirectional graph of components.
 * Every lookup, adjacency query and degree is a linear scan, and enumerable results are deferred
 * LINQ queries that re-scan on each enumeration and see later list changes. Network traversal
 * works on connectors: GetNetworkConnections hands a ConnectorGraph built over this instance to a
 * depth-first connection iterator, and the connector and component variants map the connections it
 * yields to their far ends.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Enumerable;
using QuickGraph;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Provides a encapsulation for internal graph data structure (components and connections) together with basic data access, modification, and serialization.
    /// </summary>
    public class SimpleComponentGraph : ImportExportItem<ComponentGraphData>, IBidirectionalGraph<Component, Connection>
    {
        /// <summary>
        /// Connector-level view of this graph; GetNetworkConnections is the only place that uses
        /// it.
        /// </summary>
        private readonly ConnectorGraph _connectorGraph;

        public SimpleComponentGraph()
        {
            _connectorGraph = new ConnectorGraph(this);
        }

        public SimpleComponentGraph(ComponentGraphData data) : this(data, new Dictionary<object, object>())
        {
        }

        /// <summary>
        /// Chaining to the parameterless constructor creates the connector graph before ImportData
        /// fills the lists.
        /// </summary>
        public SimpleComponentGraph(ComponentGraphData data, Dictionary<object, object> importCache) : this()
        {
            ImportData(data, importCache, null);
        }

        /// <summary>
        /// Mutable lists; ImportDataImpl appends without clearing, so importing into a populated
        /// graph adds to what is there.
        /// </summary>
        public List<Component> Components { get; } = new List<Component>();
        public List<Connection> Connections { get; } = new List<Connection>();

        /// <summary>
        /// Gets a <see cref="Connection"/> by its <see cref="Connection.Id"/>.
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <returns>Returns the corresponding connection if available, otherwise <c>null</c>.</returns>
        public Connection GetConnection(Guid connectionId)
        {
            // Linear search; with duplicate ids the first in list order wins.
            return Connections.FirstOrDefault(c => c.Id == connectionId);
        }

        /// <summary>
        /// Gets a <see cref="Component"/> by its <see cref="Component.Id"/>.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <returns>Returns the corresponding component if available, otherwise <c>null</c>.</returns>
        public Component GetComponent(Guid componentId)
        {
            return Components.FirstOrDefault(c => c.Id == componentId);
        }

        /// <summary>
        /// Without a type, a connection with either end on the component matches. With one, the end
        /// on the component must carry that type: a connection from X (type T1) to Y (type T2) is
        /// returned for (X, T1) and (Y, T2), not (X, T2). A connector with no component never
        /// matches.
        /// </summary>
        public IEnumerable<Connection> GetConnections(Guid componentId, Guid? connectionType)
        {
            if (!connectionType.HasValue)
            {
                return Connections.Where(c => c.SourceConnector.Component?.Id == componentId ||
                                              c.TargetConnector.Component?.Id == componentId);
            }
            
            // && binds tighter than ||, so the unbracketed second half still pairs the target's
            // component with its type.
            return Connections.Where(c => (c.SourceConnector.Component?.Id == componentId 
                                           && c.SourceConnector.ConnectionType == connectionType) ||
                                          c.TargetConnector.Component?.Id == componentId
                                           && c.TargetConnector.ConnectionType == connectionType);
        }
        
        protected override ComponentGraphData CreateData()
        {
            return new ComponentGraphData(Id);
        }

        /// <summary>
        /// Both lists on the data are replaced by new ones, each item exported with the shared
        /// exportCache.
        /// </summary>
        protected override void ExportDataImpl(ComponentGraphData data, Dictionary<object, object> exportCache)
        {
            data.Components = Components.Select(c => c.ExportData(exportCache)).ToList();
            data.Connections = Connections.Select(c => c.ExportData(exportCache)).ToList();
        }

        /// <summary>
        /// Components are built before connections, all with the same importCache and id override,
        /// so anything a component records in the cache is there when connections are built. Null
        /// lists in the data are skipped.
        /// </summary>
        protected override void ImportDataImpl(ComponentGraphData data, Dictionary<object, object> importCache, 
            Func<ItemData, Guid> idOverrideFunc)
        {
            if (data.Components != null)
            {
                Components.AddRange(data.Components.Select(c => new Component(c, importCache, idOverrideFunc)));
            }

            if (data.Connections != null)
            {
                Connections.AddRange(data.Connections.Select(c => new Connection(c, importCache, idOverrideFunc)));
            }

            base.ImportDataImpl(data, importCache, idOverrideFunc);
        }

        public bool ContainsComponent(Guid componentId)
        {
            return Components.Any(c => c.Id == componentId);
        }

        public bool ContainsConnection(Guid connectionId)
        {
            return Connections.Any(c => c.Id == connectionId);
        }

        /// <summary>
        /// Compares the source connector's component with ==; the query is deferred and re-run on
        /// every enumeration.
        /// </summary>
        public IEnumerable<Connection> GetOutConnections(Component component)
        {
            return Connections.Where(c => c.SourceConnector.Component == component);
        }

        public IEnumerable<Connection> GetInConnections(Component component)
        {
            return Connections.Where(c => c.TargetConnector.Component == component);
        }

        /// <summary>
        /// Distinct collapses components reached through several connectors or routes; connectors
        /// without a component contribute a single null.
        /// </summary>
        public IEnumerable<Component> GetNetworkComponents(Connector startConnector, Func<Connection, bool> filter = null, bool backward = false)
        {
            return GetNetworkConnectors(startConnector, filter, backward).Select(c => c.Component).Distinct();
        }

        /// <summary>
        /// Yields the start connector first, then each walked connection's far end: the target
        /// forward, the source backward. The walk avoids repeating a connection only on its current
        /// path, so a connector can appear more than once.
        /// </summary>
        public IEnumerable<Connector> GetNetworkConnectors(Connector startConnector, Func<Connection, bool> filter = null, bool backward = false)
        {
            yield return startConnector;

            foreach (Connection connection in GetNetworkConnections(startConnector, filter, backward))
                yield return backward ? connection.SourceConnector : connection.TargetConnector;
        }

        /// <summary>
        /// Nothing is traversed until enumeration, and each further foreach gets its own clone. A
        /// null filter selects the iterator's default filter.
        /// </summary>
        public IEnumerable<Connection> GetNetworkConnections(Connector startConnector, Func<Connection, bool> filter = null, bool backward = false)
        {
            return new ConnectionNetworkIterator(_connectorGraph, startConnector, backward, filter);
        }

        #region Implementation of QuickGraph interfaces

        bool IGraph<Component, Connection>.IsDirected => true;
        bool IGraph<Component, Connection>.AllowParallelEdges => false;

        bool IImplicitVertexSet<Component>.ContainsVertex(Component vertex)
        {
            return Components.Contains(vertex);
        }

        bool IImplicitGraph<Component, Connection>.IsOutEdgesEmpty(Component v)
        {
            return !GetOutConnections(v).Any();
        }

        int IImplicitGraph<Component, Connection>.OutDegree(Component v)
        {
            return GetOutConnections(v).Count();
        }

        IEnumerable<Connection> IImplicitGraph<Component, Connection>.OutEdges(Component v)
        {
            return GetOutConnections(v);
        }

        /// <summary>
        /// edges receives the deferred query even when empty; the result is true only when it
        /// yields at least one connection.
        /// </summary>
        bool IImplicitGraph<Component, Connection>.TryGetOutEdges(Component v, out IEnumerable<Connection> edges)
        {
            edges = GetOutConnections(v);
            return edges.Any();
        }

        /// <summary>
        /// Materializes the out-edges in list order; an index at or past the end gives null instead
        /// of an exception.
        /// </summary>
        Connection IImplicitGraph<Component, Connection>.OutEdge(Component v, int index)
        {
            var outEdges = GetOutConnections(v).ToArray();
            if (index >= outEdges.Length)
                return null;
            else
                return outEdges[index];
        }

        /// <summary>
        /// These three use the connection's SourceComponent and TargetComponent properties, not the
        /// connector components used by the out- and in-edge queries.
        /// </summary>
        bool IIncidenceGraph<Component, Connection>.ContainsEdge(Component source, Component target)
        {
            return Connections.Any(c => c.SourceComponent == source && c.TargetComponent == target);
        }

        bool IIncidenceGraph<Component, Connection>.TryGetEdges(Component source, Component target, out IEnumerable<Connection> edges)
        {
            edges = Connections.Where(c => c.SourceComponent == source && c.TargetComponent == target);
            return edges.Any();
        }

        bool IIncidenceGraph<Component, Connection>.TryGetEdge(Component source, Component target, out Connection edge)
        {
            edge = Connections.FirstOrDefault(c => c.SourceComponent == source && c.TargetComponent == target);
            return edge != null;
        }

        bool IVertexSet<Component>.IsVerticesEmpty => Components.Count == 0;
        int IVertexSet<Component>.VertexCount => Components.Count;
        IEnumerable<Component> IVertexSet<Component>.Vertices => Components;
        bool IEdgeSet<Component, Connection>.ContainsEdge(Connection edge)
        {
            return Connections.Contains(edge);
        }

        bool IEdgeSet<Component, Connection>.IsEdgesEmpty => Connections.Count == 0;
        int IEdgeSet<Component, Connection>.EdgeCount => Connections.Count;
        IEnumerable<Connection> IEdgeSet<Component, Connection>.Edges => Connections;

        bool IBidirectionalIncidenceGraph<Component, Connection>.IsInEdgesEmpty(Component v)
        {
            return !GetInConnections(v).Any();
        }

        int IBidirectionalIncidenceGraph<Component, Connection>.InDegree(Component v)
        {
            return GetInConnections(v).Count();
        }

        IEnumerable<Connection> IBidirectionalIncidenceGraph<Component, Connection>.InEdges(Component v)
        {
            return GetInConnections(v);
        }

        bool IBidirectionalIncidenceGraph<Component, Connection>.TryGetInEdges(Component v, out IEnumerable<Connection> edges)
        {
            edges = GetInConnections(v);
            return edges.Any();
        }

        Connection IBidirectionalIncidenceGraph<Component, Connection>.InEdge(Component v, int index)
        {
            var inEdge = GetInConnections(v).ToArray();
            if (index >= inEdge.Length)
                return null;
            else
                return inEdge[index];
        }

        /// <summary>
        /// A connection from a component to itself is in both queries and counts twice.
        /// </summary>
        int IBidirectionalIncidenceGraph<Component, Connection>.Degree(Component v)
        {
            return GetInConnections(v).Count() + GetOutConnections(v).Count();
        }

        #endregion Implementation of QuickGraph interfaces
    }
}
