using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	///   Xml serializable proxy for an <see cref="Edge" />.
	/// </summary>
	public class EdgeProxy : EdgeProxy<Edge, Vertex> {
		#region Constructors

		/// <summary>
		///   Initializes a new instance of the <see cref="EdgeProxy" /> class.
		/// </summary>
		public EdgeProxy() { }

		/// <summary>
		///   Initializes a new instance of the <see cref="EdgeProxy" /> class.
		/// </summary>
		/// <param name="edge"> The edge. </param>
		/// <param name="objManager"> The object factory. </param>
		public EdgeProxy(Edge edge, ObjectManager objManager) : base(edge, objManager) {}

		#endregion

		#region EdgeProxy<Edge,Vertex> Members

		/// <summary>
		/// Edges store their endpoints as vertex Guids, so the graph must hold vertices with
		/// matching ids for them to resolve on load.
		/// </summary>
		protected override System.Guid GetVertexId(Vertex vertex) {
			return vertex.Id;
		}

		/// <summary>
		/// Builds a plain Edge; derived edge kinds need their own proxy to keep their concrete
		/// type.
		/// </summary>
		protected override Edge CreateEdge(Vertex source, Vertex target) {
			return new Edge(source, target);
		}

		#endregion
	}
}
