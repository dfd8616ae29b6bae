using System;
using System.Xml.Serialization;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml proxy for a graph.
	/// </summary>
	[XmlRoot("Graph")]
	public class GraphProxy : GraphProxy<Graph, Vertex, Edge> {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphProxy"/> class. 
		/// </summary>
		public GraphProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphProxy"/> class. 
		/// </summary>
		public GraphProxy(Graph graph, SDK.ObjectManager objManager) : base(graph, objManager) { }

		#endregion

		#region GraphProxy<Graph,Vertex,Edge> and SDK.Xml.BaseFragmentProxy members

		/// <summary>
		/// Sets fixed root attributes after the base defaults, so the short name and version always
		/// win.
		/// </summary>
		protected override void OnConstructing() {
			base.OnConstructing();

			Type = "Graph"; // serialize the type attribute to "Graph" instead of "Zallevia.ToolSuite.Graph.Graph"
			// Changing this version changes what is written into every saved graph.
			Version = new Version("1.0");
		}

		/// <summary>
		/// Creates an empty graph; vertices and edges are added later through BuildMembers.
		/// </summary>
		protected override Graph InnerCreateObject() {
			return new Graph();
		}

		protected override Guid GetVertexId(Vertex vertex) {
			return vertex.Id;
		}

		#endregion
	}
}
