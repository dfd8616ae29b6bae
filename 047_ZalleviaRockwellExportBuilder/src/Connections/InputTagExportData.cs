/*
 * Maps the InputTag child of a connection: an ExternalAccess attribute plus at most one Data
 * element, held in a single property.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Connections{
  
    [IgnoreType]
    [System.Serializable]
    public class InputTagExportData{
        [XmlAttribute(AttributeName="ExternalAccess")]
        public string ExternalAccessAttr { get; set; }
        [XmlElement(ElementName="Data")]
        public DataExportData DataExportDataXml { get; set; }
    }
}
