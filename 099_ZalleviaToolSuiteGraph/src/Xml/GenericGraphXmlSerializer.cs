/*
 * Sets up XML serialization for graph proxies of one combination of graph, vertex, edge and id
 * types. The constructor attaches two XmlAttributes objects as overrides on the Vertices and Edges
 * arrays of GenericGraphProxy. The vertex and edge register methods then add array-item entries to
 * those same objects, so each registered proxy type is written under its own element name. All
 * three register methods also record a proxy creator for the model type.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Xml;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	///   Represents an xml graph serializer.
	/// </summary>
	/// <typeparam name="TGraph">The specific graph type.</typeparam>
	public abstract class GenericGraphXmlSerializer<TGraph, TVertex, TEdge, TVertexId> : ProxyXmlSerializer
		where TGraph : IMutableVertexSet<TVertex>, IMutableEdgeListGraph<TVertex, TEdge>
		where TEdge : IEdge<TVertex> {

		private readonly XmlAttributes _verticesAttributes;
		private readonly XmlAttributes _edgesAttributes;

		/// <summary>
		///   Creates a new instance of <see cref="GenericGraphXmlSerializer{TGraph,TVertex,TEdge,TVertexId}" />.
		/// </summary>
		protected GenericGraphXmlSerializer() {
			_verticesAttributes = new XmlAttributes();
			_edgesAttributes = new XmlAttributes();

			AttributeOverrides.Add(typeof(GenericGraphProxy<TGraph, TVertex, TEdge, TVertexId>), "Vertices", _verticesAttributes);
			AttributeOverrides.Add(typeof(GenericGraphProxy<TGraph, TVertex, TEdge, TVertexId>), "Edges", _edgesAttributes);
		}

		/// <summary>
		///   Gets the vertices attributes.
		/// </summary>
		protected XmlAttributes VerticesAttributes { get { return _verticesAttributes; } }

		/// <summary>
		///   Gets the edges attributes.
		/// </summary>
		protected XmlAttributes EdgesAttributes { get { return _edgesAttributes; } }

		/// <summary>
		/// Looks up an entry by element name and, if one exists, replaces its type, so registering
		/// the same name twice leaves one entry that points at the last proxy type.
		/// </summary>
		static void AddArrayItemAttribute(XmlArrayItemAttributes attributes, string name, Type type) {
			var arrayItemAttribute = attributes.Cast<XmlArrayItemAttribute>().FirstOrDefault(item => item.ElementName == name);
			if (arrayItemAttribute != null) {
				arrayItemAttribute.Type = type;
			} else {
				attributes.Add(new XmlArrayItemAttribute(name, type));
			}
		}

		public void RegisterGraphProxy<T, TProxy>(ObjectCreator creatorFunc)
			where T : TGraph
			where TProxy : GenericGraphProxy<TGraph, TVertex, TEdge, TVertexId> {
			RegisterProxyCreator<T>(creatorFunc);
			// The resolver ignores the type and information it receives and always answers TProxy
			// for graphs of type T.
			RegisterProxyResolver<T>((type, information) => typeof(TProxy));
		}

		public void RegisterVertexProxy<T, TProxy>(ObjectCreator creatorFunc, string xmlName = null)
			where T : TVertex
			where TProxy : GenericVertexProxy<TVertex, TVertexId> {
			RegisterProxyCreator<T>(creatorFunc);
			// Without xmlName the element name is the model type's name; registering Vertex yields
			// Vertex elements in the Vertices array.
			AddArrayItemAttribute(_verticesAttributes.XmlArrayItems, xmlName ?? typeof(T).Name, typeof(TProxy));
		}

		public void RegisterEdgeProxy<T, TProxy>(ObjectCreator creatorFunc, string xmlName = null)
			where T : TEdge
			where TProxy : GenericEdgeProxy<TEdge, TVertex, TVertexId> {
			RegisterProxyCreator<T>(creatorFunc);
			// Same scheme for the Edges array: RegisterEdgeProxy<Edge, EdgeProxy> with no name
			// maps Edge elements to EdgeProxy.
			AddArrayItemAttribute(_edgesAttributes.XmlArrayItems, xmlName ?? typeof(T).Name, typeof(TProxy));
		}
	}
}
