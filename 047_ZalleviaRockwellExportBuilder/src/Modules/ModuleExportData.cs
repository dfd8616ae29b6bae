/*
 * Describes one module of the export as the root of a nested XML shape. Identity and placement
 * come through as string attributes, and EKey, Ports and Communications add child elements built
 * from the sibling export types. Version parts such as Major and Minor are kept as separate text
 * attributes and are never parsed.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Modules{
  
    [IgnoreType]
    [System.Serializable]
    public class ModuleExportData{
        [XmlAttribute(AttributeName="Name")]
        public string NameAttr { get; set; }
        [XmlAttribute(AttributeName="CatalogNumber")]
        public string CatalogNumberAttr { get; set; }
        [XmlAttribute(AttributeName="Vendor")]
        public string VendorAttr { get; set; }
        [XmlAttribute(AttributeName="ProductType")]
        public string ProductTypeAttr { get; set; }
        [XmlAttribute(AttributeName="ProductCode")]
        public string ProductCodeAttr { get; set; }
        [XmlAttribute(AttributeName="Major")]
        public string MajorAttr { get; set; }
        [XmlAttribute(AttributeName="Minor")]
        public string MinorAttr { get; set; }
        /// <summary>
        /// ParentModule and ParentModPortId are plain strings, and nothing here checks that they
        /// match another module's name or a port Id.
        /// </summary>
        [XmlAttribute(AttributeName="ParentModule")]
        public string ParentModuleAttr { get; set; }
        [XmlAttribute(AttributeName="ParentModPortId")]
        public string ParentModPortIdAttr { get; set; }
        [XmlAttribute(AttributeName="Inhibited")]
        public string InhibitedAttr { get; set; }
        [XmlAttribute(AttributeName="MajorFault")]
        public string MajorFaultAttr { get; set; }

        [XmlElement(ElementName = "EKey")]
        public EKeyExportData EKeyExportDataXml { get; set; }
        /// <summary>
        /// Ports are wrapped in one Ports element with a Port child for each list entry, in list
        /// order.
        /// </summary>
        [XmlArray(ElementName="Ports")]
        [XmlArrayItem(ElementName="Port")]
        public List<PortExportData> PortsExportDataXml { get; set; }
        [XmlElement(ElementName="Communications")]
        public CommunicationsExportData CommunicationsExportDataXml { get; set; }
    }
}
