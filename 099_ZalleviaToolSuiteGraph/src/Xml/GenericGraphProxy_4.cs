using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml serializable proxy for a <see cref="Graph{TVertex,TEdge}"/>.
	/// </summary>
	[XmlRoot("Graph")]
	public abstract partial class GenericGraphProxy<TGraph, TVertex, TEdge, TVertexId> : XmlProxyBase<TGraph>
		where TGraph : IMutableVertexSet<TVertex>, IMutableEdgeListGraph<TVertex, TEdge>
		where TEdge : IEdge<TVertex> {
		protected abstract TVertexId GetVertexId(TVertex vertex);

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericGraphProxy{TGraph,TVertex,TEdge,TVertexId}"/> class.
		/// </summary>
		protected GenericGraphProxy() { }

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the dictionary with all vertices of the graph.
		/// </summary>
		protected Dictionary<TVertexId, TVertex> VertexDictionary { get; private set; }

		#endregion

		#region XmlProxyBase Members

		/// <summary>
		/// Vertices are created here, before any edge is built, so edges can resolve their endpoint
		/// ids against this dictionary.
		/// </summary>
		protected override void BeginInit(TGraph obj) {
			base.BeginInit(obj);

			// ToDictionary throws on duplicate vertex ids; a missing Vertices element gives an
			// empty graph rather than null.
			VertexDictionary = Vertices?.Select(v => v.CreateObject()).ToDictionary(GetVertexId) ?? new Dictionary<TVertexId, TVertex>();
		}

		protected override void BuildMembers(TGraph graph) {
			// Vertices must be added before edges, since the graph expects an edge's endpoints to
			// be present already.
			graph.AddVertexRange(VertexDictionary.Values);
			// An unknown id resolves to the default value (null for reference vertices) instead of
			// throwing.
			graph.AddEdgeRange(Edges?.Select(e => e.GetEdge(id => {
				VertexDictionary.TryGetValue(id, out TVertex v);
				return v;
			})) ?? new TEdge[0]);
		}

		#endregion

		#region Serialized Properties

		/// <summary>
		/// Gets or sets the vertex proxies.
		/// </summary>
		[XmlArray("Vertices")]
		public GenericVertexProxy<TVertex, TVertexId>[] Vertices { get; set; }

		/// <summary>
		/// Gets or sets the edge proxies.
		/// </summary>
		[XmlArray("Edges")]
		public GenericEdgeProxy<TEdge, TVertex, TVertexId>[] Edges { get; set; }

		#endregion

		private TEdge ResolveEdge(GenericEdgeProxy<TEdge, TVertex, TVertexId> e) => e.GetEdge(id => {
			VertexDictionary.TryGetValue(id, out TVertex v);
			return v;
		});
	}
}
