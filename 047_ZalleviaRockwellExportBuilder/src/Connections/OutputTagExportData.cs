/*
 * Maps the OutputTag child of a connection; its Data entries are kept as a list and written as
 * repeated siblings with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Connections{
  
    [IgnoreType]
    [System.Serializable]
    public class OutputTagExportData{
        [XmlAttribute(AttributeName="ExternalAccess")]
        public string ExternalAccessAttr { get; set; }
        [XmlElement(ElementName="Data")]
        public List<DataExportData> DataExportDataXml { get; set; }
    }
}
