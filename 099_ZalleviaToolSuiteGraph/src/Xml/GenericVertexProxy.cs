using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml serializable proxy for a vertex (<see cref="Vertex"/>).
	/// </summary>
	public abstract class GenericVertexProxy<TVertex, TVertexId> : XmlProxyBase<TVertex> {
		/// <summary>
		/// Must be a plain getter: the proxy constructor calls it before derived constructors run.
		/// </summary>
		protected abstract TVertexId GetVertexId(TVertex vertex);

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericVertexProxy{TVertex,TVertexId}"/> class. 
		/// </summary>
		protected GenericVertexProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericVertexProxy{TVertex,TVertexId}"/> class. 
		/// </summary>
		protected GenericVertexProxy(TVertex vertex) {
			// Only the id is stored here; derived proxies add name, order and metadata.
			Id = GetVertexId(vertex);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the id of the vertex.
		/// </summary>
		[XmlAttribute]
		public TVertexId Id { get; set; }

		#endregion
	}
}
