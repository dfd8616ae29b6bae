/*
 * Describes one connection of an exported module as an XML-serializable shape. Each string
 * property becomes an attribute of the element, and the two tag properties become child InputTag
 * and OutputTag elements. Every attribute value is kept as text, so sizes and rates pass through
 * without being parsed or checked. A null property is left out of the output rather than written
 * empty.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Connections{
  
    [IgnoreType]
    [System.Serializable]
    public class ConnectionExportData{
        [XmlAttribute(AttributeName="Name")]
        public string NameAttr { get; set; }
        [XmlAttribute(AttributeName="RPI")]
        public string RPIAttr { get; set; }
        [XmlAttribute(AttributeName="Type")]
        public string TypeAttr { get; set; }
        [XmlAttribute(AttributeName="InputCxnPoint")]
        public string InputCxnPointAttr { get; set; }
        [XmlAttribute(AttributeName="OutputCxnPoint")]
        public string OutputCxnPointAttr { get; set; }
        [XmlAttribute(AttributeName="InputSize")]
        public string InputSizeAttr { get; set; }
        [XmlAttribute(AttributeName="OutputSize")]
        public string OutputSizeAttr { get; set; }
        [XmlAttribute(AttributeName="EventID")]
        public string EventIDAttr { get; set; }
        [XmlAttribute(AttributeName="ProgrammaticallySendEventTrigger")]
        public string ProgrammaticallySendEventTriggerAttr { get; set; }
        [XmlAttribute(AttributeName="Unicast")]
        public string UnicastAttr { get; set; }

        /// <summary>
        /// InputTag holds a single Data child, while OutputTag holds a list of them.
        /// </summary>
        [XmlElement(ElementName="InputTag")]
        public InputTagExportData InputTagExportDataXml { get; set; }
        [XmlElement(ElementName="OutputTag")]
        public OutputTagExportData OutputTagExportTagDataXml { get; set; }
    }
}
