using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Generic implementation of a graph xml serializer.
	/// </summary>
	public class GraphXmlSerializer<TGraph> : GraphXmlSerializerBase<TGraph, Vertex, Edge> where TGraph : Graph<Vertex, Edge> {
		#region Constructors

		/// <summary>
		///   Creates a new instance of <see cref="GraphXmlSerializer{T}" />.
		/// </summary>
		public GraphXmlSerializer() {
			// Each serializer instance registers plain vertices and edges, so derived serializers
			// only register their extra kinds.
			RegisterVertexProxy<Vertex, VertexProxy>((vertex, objManager, args) => new VertexProxy((Vertex)vertex, objManager));
			RegisterEdgeProxy<Edge, EdgeProxy>((edge, objManager, args) => new EdgeProxy((Edge)edge, objManager));
		}
		#endregion
	}

	/// <summary>
	/// Implementation of a basic <see cref="GraphXmlSerializer{T}"/>.
	/// </summary>
	public class GraphXmlSerializer : GraphXmlSerializer<Graph> {
		public GraphXmlSerializer() {
			// Only the non-generic serializer registers the root graph proxy; other graph types
			// must register their own.
			RegisterGraphProxy<Graph, GraphProxy>((graph, objManager, parameters) => new GraphProxy((Graph)graph, objManager));
		}
	}
}
