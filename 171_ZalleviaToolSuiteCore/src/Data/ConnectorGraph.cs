/*
 * Presents the connectors of a component graph as a read-only bidirectional graph whose edges are
 * assembled from four sources: the component graph's own edges, each component's Connections, the
 * Connections of every engineering component nested under it, and backplane edges computed between
 * neighbouring engineering components. Nothing is cached, so every query re-walks the underlying
 * ComponentGraph and reflects its current state. The counts, degree and lookup members are built
 * on OutEdges, InEdges, Vertices and Edges, so those four decide which edges exist.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime.Misc;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.Graph;
using QuickGraph;

namespace Zallevia.ToolSuite.Core.Data
{
	public class ConnectorGraph : IBidirectionalGraph<Connector, SuiteConnectionBase>
	{
		/// <summary>
		/// Only source of data; vertices and edges are always derived from it on demand.
		/// </summary>
		private readonly ComponentGraph _componentGraph;

		public ConnectorGraph(ComponentGraph componentGraph)
		{
			_componentGraph = componentGraph;
		}

		#region IBidirectionalGraph<Connector, SuiteConnectionBase> implementation

		/// <summary>
		/// Direction and parallel-edge rules are taken from the component graph.
		/// </summary>
		public bool IsDirected => _componentGraph.IsDirected;

		public bool AllowParallelEdges => _componentGraph.AllowParallelEdges;

		public bool ContainsVertex(Connector vertex)
		{
			return Vertices.Contains(vertex);
		}

		public bool IsOutEdgesEmpty(Connector v)
		{
			return OutDegree(v) == 0;
		}

		public int OutDegree(Connector v)
		{
			return OutEdges(v).Count();
		}

		/// <summary>
		/// The connector's Component must be a SuiteComponent or the cast throws
		/// InvalidCastException. Edges are concatenated in a fixed order (component-graph edges,
		/// engineering-component connections, backplane edges, component connections), which is the
		/// order OutEdge indexes into.
		/// </summary>
		public IEnumerable<SuiteConnectionBase> OutEdges(Connector v)
		{
			SuiteComponent component = (SuiteComponent) v.Component;
			return _componentGraph.OutEdges(component)
				.Where(e => e.SourceConnector == v)
				.Concat(component.EngineeringComponents
					.Flatten(ec => ec.Children)
					.SelectMany(ec => ec.Connections)
					.Where(c => c.SourceConnector == v))
				.Cast<SuiteConnectionBase>()
				.Concat(GetBackplaneEdges(component).Where(c => c.SourceConnector == v))
				.Concat(component.Connections.Where(c => c.SourceConnector == v).Cast<SuiteConnectionBase>());
		}

		/// <summary>
		/// Unlike TryGetInEdges, the result reports whether at least one out-edge exists.
		/// </summary>
		public bool TryGetOutEdges(Connector v, out IEnumerable<SuiteConnectionBase> edges)
		{
			edges = OutEdges(v);
			return edges.Any();
		}

		public SuiteConnectionBase OutEdge(Connector v, int index)
		{
			// Index positions follow the order of OutEdges.
			return OutEdges(v).ElementAt(index);
		}

		public bool ContainsEdge(Connector source, Connector target)
		{
			return TryGetEdge(source, target, out _);
		}

		/// <summary>
		/// Filters the out-edges of source, so parallel edges to the same target are all returned.
		/// </summary>
		public bool TryGetEdges(Connector source, Connector target, out IEnumerable<SuiteConnectionBase> edges)
		{
			edges = OutEdges(source).Where(e => e.TargetConnector == target);
			return edges.Any();
		}

		/// <summary>
		/// Takes the first matching out-edge in OutEdges order; edge is null when none matches.
		/// </summary>
		public bool TryGetEdge(Connector source, Connector target, out SuiteConnectionBase edge)
		{
			edge = OutEdges(source).FirstOrDefault(e => e.TargetConnector == target);
			return edge != null;
		}

		#endregion

		#region IImplicitVertexSet<Connector> implementation

		public bool IsVerticesEmpty => VertexCount == 0;

		/// <summary>
		/// Sums Connectors.Count over every engineering component, including nested children
		/// reached through Children, of every component.
		/// </summary>
		public int VertexCount => _componentGraph.Vertices
			.SelectMany(c => c.EngineeringComponents.Flatten(ec => ec.Children))
			.Select(ec => ec.Connectors.Count).Sum();

		public IEnumerable<Connector> Vertices => _componentGraph.Vertices
			.SelectMany(c => c.GetConnectors());

		#endregion

		#region IEdgeListGraph<Connector, SuiteConnectionBase> implementation

		public bool ContainsEdge(SuiteConnectionBase edge)
		{
			return Edges.Contains(edge);
		}

		public bool IsEdgesEmpty => EdgeCount == 0;

		/// <summary>
		/// The vertex list is materialised once so the component graph is enumerated a single time
		/// for both the component connections and the flattened engineering components.
		/// </summary>
		public int EdgeCount
		{
			get
			{
				List<SuiteComponent> vertices = _componentGraph.Vertices.ToList();
				List<EngineeringComponent> engineeringComponents = vertices
					.SelectMany(c => c.EngineeringComponents.Flatten(ec => ec.Children))
					.ToList();
				return _componentGraph.EdgeCount
				       + vertices.Select(c => c.Connections.Count).Sum()
				       + GetBackplaneEdges().Count()
				       + engineeringComponents.Select(ec => ec.Connections.Count).Sum();
			}
		}

		/// <summary>
		/// Same four sources as EdgeCount, returned lazily in the order component-graph edges,
		/// component connections, backplane edges, engineering-component connections.
		/// </summary>
		public IEnumerable<SuiteConnectionBase> Edges
		{
			get
			{
				List<SuiteComponent> vertices = _componentGraph.Vertices.ToList();
				List<EngineeringComponent> engineeringComponents = vertices
					.SelectMany(c => c.EngineeringComponents.Flatten(ec => ec.Children))
					.ToList();
				return _componentGraph.Edges
					.Concat(vertices.SelectMany(c => c.Connections.Cast<SuiteConnectionBase>()))
					.Concat(GetBackplaneEdges())
					.Concat(engineeringComponents.SelectMany(ec => ec.Connections.Cast<SuiteConnectionBase>()));
			}
		}
		#endregion

		#region IImplicitBidirectionalGraph<Connector, SuiteConnectionBase> implementation

		public bool IsInEdgesEmpty(Connector v)
		{
			return InDegree(v) == 0;
		}

		public int InDegree(Connector v)
		{
			return InEdges(v).Count();
		}

		/// <summary>
		/// Mirror of OutEdges that matches on TargetConnector instead of SourceConnector, with the
		/// same SuiteComponent cast requirement.
		/// </summary>
		public IEnumerable<SuiteConnectionBase> InEdges(Connector v)
		{
			SuiteComponent component = (SuiteComponent) v.Component;
			return _componentGraph.InEdges(component)
				.Where(e => e.TargetConnector == v)
				.Concat(component.EngineeringComponents
					.Flatten(ec => ec.Children)
					.SelectMany(ec => ec.Connections)
					.Where(c => c.TargetConnector == v))
				.Cast<SuiteConnectionBase>()
				.Concat(GetBackplaneEdges(component).Where(c => c.TargetConnector == v))
				.Concat(component.Connections.Where(c => c.TargetConnector == v).Cast<SuiteConnectionBase>());
		}

		public bool TryGetInEdges(Connector v, out IEnumerable<SuiteConnectionBase> edges)
		{
			edges = InEdges(v);
			return edges != null;
		}
		
		public SuiteConnectionBase InEdge(Connector v, int index)
		{
			return InEdges(v).ElementAt(index);
		}

		/// <summary>
		/// A connection from a connector to itself is counted once in each direction.
		/// </summary>
		public int Degree(Connector v)
		{
			return InDegree(v) + OutDegree(v);
		}

		private IEnumerable<SuiteConnectionBase> GetBackplaneEdges(SuiteComponent component)
		{
			return GetBackplaneEdges(c => c == component);
		}

		/// <summary>
		/// A null selector takes every component, so the parameterless call yields the backplane
		/// edges of the whole graph.
		/// </summary>
		private IEnumerable<SuiteConnectionBase> GetBackplaneEdges(
			Func<SuiteComponent, bool> componentSelector = null)
		{
			if (componentSelector == null)
			{
				componentSelector = component => true;
			}

			return _componentGraph.Vertices.Where(c => componentSelector(c))
				.Select(c => c.EngineeringComponents.Flatten(ec => ec.Children))
				.SelectMany(GetBackplaneEdges);
		}

		/// <summary>
		/// Engineering components are paired only with their immediate neighbour in the given
		/// order; for example [A, B, C] gives the pairs (A,B) and (B,C), and fewer than two
		/// elements give no edges.
		/// </summary>
		private IEnumerable<SuiteConnectionBase> GetBackplaneEdges(
			IEnumerable<EngineeringComponent> engineeringComponents)
		{
			EngineeringComponent[] ecList = engineeringComponents.ToArray();
			for (int i = 0; i < ecList.Length - 1; i++)
			{
				EngineeringComponent left = ecList[i];
				EngineeringComponent right = ecList[i + 1];
				// Each system IOSwitch connector on the left links to the first system IOSwitchIn
				// connector on the right with the same ConnectionType; a source with no such
				// partner produces no edge.
				foreach (Connector sourceConnector in left.Connectors
					.Where(c => c.Attributes.HasFlag(ConnectorAttributes.System)
					            && c.Role == ConnectorRole.IOSwitch))
				{
					Connector targetConnector = right.Connectors
						.FirstOrDefault(c => c.Attributes.HasFlag(ConnectorAttributes.System)
						                     && c.Role == ConnectorRole.IOSwitchIn
						                     && c.ConnectionType == sourceConnector.ConnectionType);
					if (targetConnector != null)
					{
						// A new connection object is created on every enumeration, so backplane
						// edges are not stored anywhere.
						yield return new SuiteConnectionBase(sourceConnector, targetConnector);
					}
				}
			}
		}
		#endregion
	}
}
