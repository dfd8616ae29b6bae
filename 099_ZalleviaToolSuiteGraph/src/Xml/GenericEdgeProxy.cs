using System;
using System.Xml.Serialization;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml serializable proxy for an edge.
	/// </summary>
	public abstract class GenericEdgeProxy<TEdge, TVertex, TVertexId> where TEdge : IEdge<TVertex> {
		/// <summary>
		/// Subclasses decide how a vertex is turned into the id written to the Source and Target
		/// attributes.
		/// </summary>
		protected abstract TVertexId GetVertexId(TVertex vertex);

		protected abstract TEdge CreateEdge(TVertex source, TVertex target);

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericEdgeProxy{TEdge,TVertex,TVertexId}"/> class. 
		/// </summary>
		protected GenericEdgeProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericEdgeProxy{TEdge,TVertex,TVertexId}"/> class. 
		/// </summary>
		protected GenericEdgeProxy(TEdge edge) {
			// Calls abstract members from the constructor, so overrides run before derived
			// constructors; they must not rely on derived fields.
			Source = GetVertexId(edge.Source);
			Target = GetVertexId(edge.Target);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the input from which the edge starts.
		/// </summary>
		[XmlAttribute("Source")]
		public TVertexId Source { get; set; }

		/// <summary>
		/// Gets or sets the output at which the edge ends.
		/// </summary>
		[XmlAttribute("Target")]
		public TVertexId Target { get; set; }

		#endregion

		#region EdgeProxy Members

		/// <summary>
		/// An id with no matching vertex is passed as whatever the resolver returns for it; in the
		/// graph proxy that is null, and CreateEdge receives it.
		/// </summary>
		internal TEdge GetEdge(Func<TVertexId, TVertex> vertexResolver) {
			TEdge edge = CreateEdge(vertexResolver(Source), vertexResolver(Target));
			// CreateEdge only sets the endpoints; BuildEdge then copies in the serialized members.
			BuildEdge(edge);
			return edge;
		}

		protected virtual void BuildEdge(TEdge edge) { }

		#endregion
	}
}
