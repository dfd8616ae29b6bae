/*
 * Registers proxy creators for MetaData and for metadata items of a fixed set of value types, so
 * that metadata carried by graphs, vertices and edges can be turned into proxies. Each creator
 * casts the incoming object to the type it was registered for and wraps it in the matching proxy.
 */
using System;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Xml {
	/// <summary>
	///   Represents an xml graph serializer.
	/// </summary>
	/// <typeparam name="TGraph">The specific graph type.</typeparam>
	public abstract class GraphXmlSerializerBase<TGraph, TVertex, TEdge> : GenericGraphXmlSerializer<TGraph, TVertex, TEdge, Guid>
		where TGraph : Graph<TVertex, TEdge>
		where TVertex : Vertex
		where TEdge : GraphItem, IEdge<TVertex> {
		protected GraphXmlSerializerBase() {
			// metaData proxies
			RegisterProxyCreator<MetaData>((o, objManager, args) => new MetaDataProxy((MetaData)o, objManager));
			// Only items of these eight value types (string, bool, int, long, double, DateTime,
			// RootNodePolicy and Guid) get a creator here.
			RegisterProxyCreator<MetaDataItem<string>>((o, factory, args) => new MetaDataItemProxy<string>((MetaDataItem<string>)o));
			RegisterProxyCreator<MetaDataItem<bool>>((o, factory, args) => new MetaDataItemProxy<bool>((MetaDataItem<bool>)o));
			RegisterProxyCreator<MetaDataItem<int>>((o, factory, args) => new MetaDataItemProxy<int>((MetaDataItem<int>)o));
			RegisterProxyCreator<MetaDataItem<long>>((o, factory, args) => new MetaDataItemProxy<long>((MetaDataItem<long>)o));
			RegisterProxyCreator<MetaDataItem<double>>((o, factory, args) => new MetaDataItemProxy<double>((MetaDataItem<double>)o));
			RegisterProxyCreator<MetaDataItem<DateTime>>((o, factory, args) => new MetaDataItemProxy<DateTime>((MetaDataItem<DateTime>)o));
			RegisterProxyCreator<MetaDataItem<RootNodePolicy>>((o, factory, args) => new MetaDataItemProxy<RootNodePolicy>((MetaDataItem<RootNodePolicy>)o));
			RegisterProxyCreator<MetaDataItem<Guid>>((o, factory, args) => new MetaDataItemProxy<Guid>((MetaDataItem<Guid>)o));
		}
	}
}
