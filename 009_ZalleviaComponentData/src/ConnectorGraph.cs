/*
 * Presents a component-level graph as a connector-level bidirectional graph, computing every
 * answer on demand from the wrapped graph rather than storing connector edges. The out- and
 * in-edges of a connector come from four sources: the wrapped graph's edges at the connector's
 * component, filtered by connector; the connections of the component's flattened
 * engineering-component tree; generated backplane links; and the component's own connections.
 * Edges and EdgeCount combine the same four sources over all components. The degree, lookup and
 * emptiness members are built on OutEdges and InEdges, so each call enumerates its sources again
 * and creates backplane connections anew.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using QuickGraph;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Provides a graph interface for a <see cref="Component"/>'s topology, i.e. the <see cref="Zallevia.ComponentData.EngineeringComponent.Connections"/>
    /// of its <see cref="Zallevia.ComponentData.EngineeringComponent"/>s and the <see cref="Zallevia.ComponentData.Component.Connections"/>
    /// of the <see cref="Zallevia.ComponentData.Component"/> graph.
    /// </summary>
    public class ConnectorGraph : IBidirectionalGraph<Connector, Connection>
    {
        /// <summary>
        /// The component graph we are using as basic structure and will extend it to a <see cref="Connector"/>-level graph.
        /// </summary>
        private readonly IBidirectionalGraph<Component, Connection> _componentGraph;

        /// <summary>
        /// Creates a new <see cref="ConnectorGraph"/> instance for the provided <paramref name="componentGraph"/>.
        /// </summary>
        public ConnectorGraph(IBidirectionalGraph<Component, Connection> componentGraph)
        {
            // Stored as given and read live by every member, so later changes to the component
            // graph show up in the next query without any rebuilding.
            _componentGraph = componentGraph;
        }

        #region Graph implementation

        /// <inheritdoc />
        public bool IsDirected => _componentGraph.IsDirected;

        /// <inheritdoc />
        public bool AllowParallelEdges => _componentGraph.AllowParallelEdges;

        /// <inheritdoc />
        public bool ContainsVertex(Connector vertex)
        {
            // Enumerates the connectors of every component until one matches, so the cost grows
            // with the whole graph.
            return Vertices.Contains(vertex);
        }

        #endregion

        #region IImplicitGraph<Connector,Connection>

        /// <inheritdoc />
        public bool IsOutEdgesEmpty(Connector v)
        {
            // Counts the full out-edge sequence, generated backplane links included, instead of
            // stopping at the first edge.
            return OutDegree(v) == 0;
        }

        /// <inheritdoc />
        public int OutDegree(Connector v)
        {
            return OutEdges(v).Count();
        }

        /// <inheritdoc />
        public IEnumerable<Connection> OutEdges(Connector v)
        {
            // A connector with no owning component has no edges in any of the four sources, so an
            // empty sequence is returned instead of querying the wrapped graph with null.
            var component = v.Component;
            if (component == null)
                return System.Linq.Enumerable.Empty<Connection>();
            // The wrapped graph returns all out-edges of the component, so each is kept only when
            // this connector is its source end. The engineering-component tree is flattened
            // through Children, so nested entries add their connections too.
            return _componentGraph.OutEdges(component)
                                  .Where(e => e.SourceConnector == v)
                                  .Concat(
                                          component.EngineeringComponents.Flatten(ec => ec.Children)
                                                   .SelectMany(ec => ec.Connections)
                                                   .Where(c => c.SourceConnector == v)
                                         )
                                  .Concat(GetBackplaneEdges(component).Where(c => c.SourceConnector == v))
                                  .Concat(component.Connections.Where(c => c.SourceConnector == v));
        }

        /// <inheritdoc />
        public bool TryGetOutEdges(Connector v, out IEnumerable<Connection> edges)
        {
            // The sequence is lazy: Any enumerates it once here, and a caller that walks the edges
            // enumerates it again.
            edges = OutEdges(v);
            return edges.Any();
        }

        /// <inheritdoc />
        public Connection OutEdge(Connector v, int index)
        {
            // Index positions follow the order of OutEdges.
            return OutEdges(v).ElementAt(index);
        }

        #endregion

        #region IEdgeSet<Connector,Connection>

        /// <inheritdoc />
        public bool ContainsEdge(Connector source, Connector target)
        {
            // Delegates to TryGetEdge and discards the connection it finds; the result is true
            // when any out-edge of source ends at target.
            return TryGetEdge(source, target, out _);
        }

        /// <inheritdoc />
        public bool TryGetEdges(Connector source, Connector target, out IEnumerable<Connection> edges)
        {
            // Parallel edges between the same two connectors all appear here, in OutEdges order.
            edges = OutEdges(source).Where(e => e.TargetConnector == target);
            return edges.Any();
        }

        /// <inheritdoc />
        public bool TryGetEdge(Connector source, Connector target, out Connection edge)
        {
            // Takes the first out-edge that reaches target. When there is none it is null, which
            // becomes false.
            edge = OutEdges(source).FirstOrDefault(e => e.TargetConnector == target);
            return (edge != null);
        }

        #endregion

        #region IVertexSet<Connector>

        /// <inheritdoc />
        public bool IsVerticesEmpty => (VertexCount == 0);

        /// <inheritdoc />
        public int VertexCount => _componentGraph.Vertices
                                                 .SelectMany(c => c.EngineeringComponents.Flatten(ec => ec.Children))
                                                 .Sum(ec => ec.Connectors.Count);

        /// <inheritdoc />
        public IEnumerable<Connector> Vertices => _componentGraph.Vertices
                                                                 .SelectMany(c => c.GetConnectors());

        #endregion

        #region IEdgeSet<Connector,Connection>

        /// <inheritdoc />
        public bool ContainsEdge(Connection edge)
        {
            // Linear search over all four edge sources using the element type's Equals. The
            // backplane links in Edges are created fresh on each enumeration.
            return Edges.Contains(edge);
        }

        #endregion

        #region IEdgeListGraph<Connector,Connection>

        /// <inheritdoc />
        public bool IsEdgesEmpty => (EdgeCount == 0);

        /// <inheritdoc />
        public int EdgeCount
        {
            get
            {
                // Components and their flattened engineering components are materialized once, so
                // the sums below walk lists instead of querying the wrapped graph again.
                var components = _componentGraph.Vertices.ToList();
                // Example: a component with one engineering component that has two children
                // contributes three entries here.
                var allEngineeringComponents = components.SelectMany(c => c.EngineeringComponents.Flatten(ec => ec.Children)).ToList();
                // Backplane links are counted per component, as in GetBackplaneEdges(component),
                // so no link crosses two components.
                return _componentGraph.EdgeCount
                       + components.Sum(c => c.Connections.Count)
                       + GetBackplaneEdges().Count()
                       + allEngineeringComponents.Sum(ec => ec.Connections.Count);
            }
        }

        /// <inheritdoc />
        public IEnumerable<Connection> Edges
        {
            get
            {
                // The sequence runs in this order: wrapped-graph edges, component connections,
                // backplane links of all components, then engineering-component connections.
                // OutEdges and InEdges instead put engineering-component connections before
                // backplane links.
                var components = _componentGraph.Vertices.ToList();
                var allEngineeringComponents = components.SelectMany(c => c.EngineeringComponents.Flatten(ec => ec.Children)).ToList();
                return _componentGraph.Edges
                                      .Concat(components.SelectMany(c => c.Connections))
                                      .Concat(GetBackplaneEdges())
                                      .Concat(allEngineeringComponents.SelectMany(ec => ec.Connections));
            }
        }

        #endregion

        #region IImplicitGraph<Connector,Connection>

        /// <inheritdoc />
        public bool IsInEdgesEmpty(Connector v)
        {
            return InDegree(v) == 0;
        }

        /// <inheritdoc />
        public int InDegree(Connector v)
        {
            return InEdges(v).Count();
        }

        /// <inheritdoc />
        public IEnumerable<Connection> InEdges(Connector v)
        {
            // Mirrors OutEdges over the same four sources, matching on the target end instead of
            // the source end.
            var component = v.Component;
            if (component == null)
                return System.Linq.Enumerable.Empty<Connection>();
            return _componentGraph.InEdges(component)
                                  .Where(e => e.TargetConnector == v)
                                  .Concat(
                                          component.EngineeringComponents.Flatten(ec => ec.Children)
                                                   .SelectMany(ec => ec.Connections)
                                                   .Where(c => c.TargetConnector == v)
                                         )
                                  .Concat(GetBackplaneEdges(component).Where(c => c.TargetConnector == v))
                                  .Concat(component.Connections.Where(c => c.TargetConnector == v));
        }

        /// <inheritdoc />
        public bool TryGetInEdges(Connector v, out IEnumerable<Connection> edges)
        {
            edges = InEdges(v);
            return edges != null;
        }

        /// <inheritdoc />
        public Connection InEdge(Connector v, int index)
        {
            // Index positions follow InEdges order, so an index at or beyond the in-degree makes
            // ElementAt throw.
            return InEdges(v).ElementAt(index);
        }

        /// <inheritdoc />
        public int Degree(Connector v)
        {
            // Each of the two counts enumerates all of its edge sources separately.
            return InDegree(v) + OutDegree(v);
        }

        #endregion

        #region Backplane Edges

        /// <summary>
        /// Gets all back plane <see cref="Connection"/>s belonging to the engineering components of the given <paramref name="component"/>.
        /// </summary>
        private IEnumerable<Connection> GetBackplaneEdges(Component component) => GetBackplaneEdges(c => c == component);

        /// <summary>
        /// Gets all back plane <see cref="Connection"/>s of all <see cref="Component"/>s that match the given <paramref name="componentSelector"/>.
        /// </summary>
        private IEnumerable<Connection> GetBackplaneEdges(System.Func<Component, bool> componentSelector = null)
        {
            // A null selector stands for every component, which is how Edges and EdgeCount get all
            // backplane links.
            if (componentSelector == null)
                componentSelector = component => true;
            // Each selected component yields its own flattened engineering-component sequence, so
            // backplane links form only among engineering components of the same component.
            var engineeringComponents = _componentGraph.Vertices
                                                       .Where(c => componentSelector(c))
                                                       .Select(c => c.EngineeringComponents.Flatten(ec => ec.Children));
            return engineeringComponents.SelectMany(GetBackplaneEdges);
        }

        /// <summary>
        /// Enumerates all potential <see cref="Connection"/>s between the given <paramref name="engineeringComponents"/>'s connectors.
        /// </summary>
        private IEnumerable<Connection> GetBackplaneEdges(IEnumerable<EngineeringComponent> engineeringComponents)
        {
            // Materialized so neighbours can be reached by index. Links form only between
            // consecutive entries in flattened order: with A, B, C the pairs A→B and B→C are
            // checked, never A→C.
            var ecList = engineeringComponents.ToArray();
            // Zero or one engineering component yields nothing, because the loop runs Length−1
            // times.
            for (var i = 0; i < ecList.Length - 1; i++)
            {
                var left = ecList[i];
                var right = ecList[i + 1];
                // Each backplane output of the left entry is paired with the first backplane input
                // of the right entry that has the same connection type. Several outputs can land
                // on one input, and outputs with no match are skipped.
                var sourceConnectors = left.Connectors.Where(c => c.Attributes.HasFlag(ConnectorAttributes.Backplane) && c.Role == ConnectorRole.Out);
                foreach (var sourceConnector in sourceConnectors)
                {
                    var targetConnector = right.Connectors.FirstOrDefault(c => c.Attributes.HasFlag(ConnectorAttributes.Backplane) && c.Role == ConnectorRole.In && c.ConnectionType == sourceConnector.ConnectionType);
                    // Connections come from the current factory at enumeration time, so every
                    // enumeration yields new instances.
                    if (targetConnector != null)
                        yield return ConnectionFactory.Current.Create(sourceConnector, targetConnector);
                }
            }
        }

        #endregion
    }
}
