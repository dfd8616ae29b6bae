using System.Linq;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Graph.Xml {
	public abstract partial class GenericGraphProxy<TGraph, TVertex, TEdge, TVertexId> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericGraphProxy{TGraph,TVertex,TEdge,TVertexId}"/> class
		/// from a graph: a proxy for each vertex and edge, created by the proxy creators registered
		/// for their types.
		/// </summary>
		protected GenericGraphProxy(TGraph graph, ObjectManager objManager) {
			Vertices = graph.Vertices.Select(vertex => objManager.Create<GenericVertexProxy<TVertex, TVertexId>>(vertex)).ToArray();
			Edges = graph.Edges.Select(edge => objManager.Create<GenericEdgeProxy<TEdge, TVertex, TVertexId>>(edge)).ToArray();
		}
	}
}
