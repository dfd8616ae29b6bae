/*
 * Configures one shared XML serializer for component graphs. Its constructor names the vertex and
 * edge arrays Components and Connections, registers proxy factories for the graph, components,
 * connections, parameter sets, seven parameter value types and engineering-component metadata, and
 * then overrides the XML elements of MetaDataProxy.Items. Callers use Instance, which the static
 * initializer builds once.
 */
using Zallevia.EngineeringData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph.Xml;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Xml;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Xml
{
    public class ComponentGraphXmlSerializer : GraphXmlSerializerBase<ComponentGraph, Component, Connection>
    {
        /// <summary>
        /// Protected, so outside code reaches the configured serializer through Instance.
        /// </summary>
        protected ComponentGraphXmlSerializer() : base()
        {
            VerticesAttributes.XmlArray = new System.Xml.Serialization.XmlArrayAttribute("Components");
            EdgesAttributes.XmlArray = new System.Xml.Serialization.XmlArrayAttribute("Connections");

            // register explicit graph-, vertex- and edge-specific proxy creators
            RegisterGraphProxy<ComponentGraph, ComponentGraphProxy>((graph, objManager, args) => new ComponentGraphProxy((ComponentGraph)graph, objManager));
            RegisterVertexProxy<Component, ComponentProxy>((vertex, objManager, args) => new ComponentProxy((Component)vertex, objManager), nameof(Component));
            RegisterEdgeProxy<Connection, ConnectionProxy>((edge, objManager, args) => new ConnectionProxy((Connection)edge, objManager), nameof(Connection));

            // register explicit generic proxy creators
            RegisterProxyCreator<ParameterSet>((source, manager, args) => new ParameterSetProxy((ParameterSet)source, manager));
            // Parameter value types other than the seven registered here have no proxy creator in
            // this serializer.
            RegisterProxyCreator<Parameter<bool>>((source, manager, args) => new ParameterProxy<bool>((Parameter<bool>)source));
            RegisterProxyCreator<Parameter<int>>((source, manager, args) => new ParameterProxy<int>((Parameter<int>)source));
            RegisterProxyCreator<Parameter<long>>((source, manager, args) => new ParameterProxy<long>((Parameter<long>)source));
            RegisterProxyCreator<Parameter<double>>((source, manager, args) => new ParameterProxy<double>((Parameter<double>)source));
            RegisterProxyCreator<Parameter<System.Guid>>((source, manager, args) => new ParameterProxy<System.Guid>((Parameter<System.Guid>)source));
            RegisterProxyCreator<Parameter<System.DateTime>>((source, manager, args) => new ParameterProxy<System.DateTime>((Parameter<System.DateTime>)source));
            RegisterProxyCreator<Parameter<string>>((source, manager, args) => new ParameterProxy<string>((Parameter<string>)source));
            RegisterProxyCreator<MetaDataItem<EngineeringComponent>>((source, manager, args) => new EngineeringComponentMetaDataItemProxy((MetaDataItem<EngineeringComponent>)source));

            // Add custom attribute overrides
            var itemsProperty = typeof(MetaDataProxy).GetProperty(nameof(MetaDataProxy.Items));
            // An override replaces every XML attribute declared on the member, so the attributes
            // already on Items are read first and copied into the override; if the property is not
            // found, the copy starts from an empty array.
            var xmlElementAttributes = itemsProperty?.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), true).OfType<System.Xml.Serialization.XmlElementAttribute>().ToArray()
                ?? new System.Xml.Serialization.XmlElementAttribute[0];

            var xmlAttributes = new System.Xml.Serialization.XmlAttributes();
            foreach (System.Xml.Serialization.XmlElementAttribute xmlElementAttribute in xmlElementAttributes)
            {
                xmlAttributes.XmlElements.Add(xmlElementAttribute);
            }

            // The extra entry maps an EngineeringComponent element to
            // EngineeringComponentMetaDataItemProxy, matching the proxy creator registered above.
            xmlAttributes.XmlElements.Add(new System.Xml.Serialization.XmlElementAttribute(nameof(EngineeringComponent), typeof(EngineeringComponentMetaDataItemProxy)));
            AttributeOverrides.Add(typeof(MetaDataProxy), nameof(MetaDataProxy.Items), xmlAttributes);
        }

        /// <summary>
        /// Constructed once when the type is initialized, so every caller shares the same
        /// registrations and overrides.
        /// </summary>
        public static ComponentGraphXmlSerializer Instance { get; } = new ComponentGraphXmlSerializer();
    }
}
