using System.Xml.Serialization;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml serializable proxy for a vertex (<see cref="Vertex"/>).
	/// </summary>
	public class VertexProxy : VertexProxy<Vertex> {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="VertexProxy" /> class. 
		/// </summary>
		public VertexProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="VertexProxy" /> class. 
		/// </summary>
		public VertexProxy(Vertex vertex, SDK.ObjectManager objManager) : base(vertex, objManager) { }
		#endregion

		#region VertexProxy<Vertex> members 

		/// <summary>
		/// Keeps the serialized id, so edge endpoint ids still match the vertex after loading.
		/// </summary>
		protected override Vertex InnerCreateObject() {
			return new Vertex(Id);
		}
		#endregion
	}
}
