using System;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	/// Xml serializable proxy for a vertex (<see cref="Vertex"/>).
	/// </summary>
	public abstract class VertexProxy<TVertex> : GenericVertexProxy<TVertex, Guid> where TVertex : Vertex {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="VertexProxy{TVertex}" /> class. 
		/// </summary>
		protected VertexProxy() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="VertexProxy{TVertex}" /> class. 
		/// </summary>
		protected VertexProxy(TVertex vertex, ObjectManager objManager) : base(vertex) {
			// Name is copied as is; on load it goes through the Vertex setter, which keeps the
			// default name if it is blank.
			OrderId = vertex.OrderId;
			Name = vertex.Name;
			if (vertex.MetaData.Items.Any()) {
				MetaData = objManager.Create<MetaDataProxy>(vertex.MetaData);
			}
		}
		#endregion

		#region GenericVertexProxy<TVertex,Guid> Members

		protected override void BuildMembers(TVertex vertex) {
			base.BuildMembers(vertex);
			// OrderId is restored before Name, and metadata items are added to the vertex's
			// existing collection.
			vertex.OrderId = OrderId;
			vertex.Name = Name;

			// No MetaData element means the vertex was saved without items.
			if (MetaData == null) {
				return;
			}
			
			MetaData metaData = MetaData.CreateObject();
			foreach (MetaDataItem item in metaData.Items) {
				vertex.MetaData.AddItem(item);
			}
		}
		#endregion

		#region Serialzed Properties

		/// <summary>
		/// Gets or sets the name of the vertex.
		/// </summary>
		[XmlAttribute]
		public string Name { get; set; }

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

		protected override Guid GetVertexId(TVertex vertex) => vertex.Id;
	}
}
