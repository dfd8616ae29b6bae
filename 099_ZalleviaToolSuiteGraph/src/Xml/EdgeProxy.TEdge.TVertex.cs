using System;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml serializable proxy for an edge.
	/// </summary>
	public abstract class EdgeProxy<TEdge, TVertex> : GenericEdgeProxy<TEdge, TVertex, Guid>
		where TEdge : GraphItem, IEdge<TVertex>
		where TVertex : Vertex {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeProxy{TEdge,TVertex}"/> class. 
		/// </summary>
		protected EdgeProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeProxy{TEdge,TVertex}"/> class. 
		/// </summary>
		protected EdgeProxy(TEdge edge, ObjectManager objManager) : base(edge) {
			// OrderId is always written, while metadata is written only when the edge has items,
			// so an edge with no metadata has no MetaData element.
			OrderId = edge.OrderId;
			if (edge.MetaData.Items.Any()) {
				MetaData = objManager.Create<MetaDataProxy>(edge.MetaData);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the order id.
		/// </summary>
		[XmlAttribute]
		public int OrderId { get; set; }

		/// <summary>
		/// Gets or sets the meta data.
		/// </summary>
		[XmlElement("MetaData")]
		public MetaDataProxy MetaData { get; set; }

		#endregion

		#region EdgeProxy Members

		/// <summary>
		/// The base call runs first, then OrderId is restored; metadata items are then added to the
		/// edge's existing collection, not put in place of it.
		/// </summary>
		protected override void BuildEdge(TEdge edge) {
			base.BuildEdge(edge);
			edge.OrderId = OrderId;
			// A missing MetaData element means the edge had no items, so there is nothing to add.
			if (MetaData == null) {
				return;
			}
			var metaData = MetaData.CreateObject();
			foreach (MetaDataItem item in metaData.Items) {
				edge.MetaData.AddItem(item);
			}
		}

		#endregion
	}
}
