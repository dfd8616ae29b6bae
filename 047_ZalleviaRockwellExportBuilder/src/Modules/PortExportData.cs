/*
 * Maps one Port entry of a module: Id, Address, Type and Upstream as text attributes and an
 * optional Bus child.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Modules{
  
    [IgnoreType]
    [System.Serializable]
    public class PortExportData{
        [XmlAttribute(AttributeName="Id")]
        public string IdAttr { get; set; }
        [XmlAttribute(AttributeName="Address")]
        public string AddressAttr { get; set; }
        [XmlAttribute(AttributeName="Type")]
        public string TypeAttr { get; set; }
        [XmlAttribute(AttributeName="Upstream")]
        public string UpstreamAttr { get; set; }
        /// <summary>
        /// A null Bus leaves the port with attributes only.
        /// </summary>
        [XmlElement(ElementName="Bus")]
        public BusExportData BusExportDataXml { get; set; }
    }
}
