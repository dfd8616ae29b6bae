using System;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Xml;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml proxy for a specific <see cref="Graph{TVertex,TEdge}"/>.
	/// </summary>
	[XmlRoot("Graph")]
	public abstract class GraphProxy<TGraph, TVertex, TEdge> : GenericGraphProxy<TGraph, TVertex, TEdge, Guid>
		where TGraph : Graph<TVertex, TEdge>
		where TVertex : Vertex
		where TEdge : GraphItem, IEdge<TVertex> {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphProxy{TGraph,TVertex,TEdge}"/> class.
		/// </summary>
		protected GraphProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphProxy{TGraph,TVertex,TEdge}"/> class.
		/// </summary>
		protected GraphProxy(TGraph graph, ObjectManager objManager) : base(graph, objManager) {
			// Metadata is written only when the graph has items, so an empty collection leaves no
			// element.
			if (graph.MetaData.Items.Any()) {
				MetaData = objManager.Create<MetaDataProxy>(graph.MetaData);
			}
		}
		#endregion

		#region XmlProxyBase Members

		/// <summary>
		/// The base adds vertices and edges first, then graph-level metadata is added on top of
		/// them.
		/// </summary>
		protected override void BuildMembers(TGraph graph) {
			base.BuildMembers(graph);

			if (MetaData != null) {
				foreach (SDK.Data.MetaDataItem item in MetaData.CreateObject().Items) {
					graph.MetaData.AddItem(item);
				}
			}
		}

		#endregion

		#region Serialized Properties

		/// <summary>
		/// Gets or sets the meta data.
		/// </summary>
		[XmlElement("MetaData")]
		public MetaDataProxy MetaData { get; set; }

		#endregion

		#region GenericGraphProxy Members

		protected override Guid GetVertexId(TVertex vertex) => vertex.Id;
		#endregion
	}
}
