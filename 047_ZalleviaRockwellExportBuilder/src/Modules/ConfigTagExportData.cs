/*
 * Maps the configuration tag of a module's communications, with its size and access as text
 * attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Modules{
  
    [IgnoreType]
    [System.Serializable]
    public class ConfigTagExportData{
        [XmlAttribute(AttributeName="ConfigSize")]
        public string ConfigSizeAttr { get; set; }
        [XmlAttribute(AttributeName="ExternalAccess")]
        public string ExternalAccessAttr { get; set; }
        /// <summary>
        /// Data entries are written as repeated sibling elements, while comments sit under a single
        /// Comments wrapper with one Comment child each.
        /// </summary>
        [XmlElement(ElementName="Data")]
        public List<DataExportData> DataExportDataXml { get; set; }
        [XmlArray(ElementName="Comments")]
        [XmlArrayItem(ElementName="Comment")]
        public List<CommentsExportData> CommentsExportDataXml { get; set; }
    }
}
