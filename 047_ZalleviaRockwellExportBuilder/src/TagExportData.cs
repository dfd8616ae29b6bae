/*
 * Describes one tag of the export: identity, type and access settings as attributes, then a
 * Comments wrapper and any number of Data elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class TagExportData{
        [XmlAttribute(AttributeName="Name")]
        public string NameAttr { get; set; }
        
        [XmlAttribute(AttributeName="TagType")]
        public string TagTypeAttr { get; set; }
        [XmlAttribute(AttributeName="DataType")]
        public string DataTypeAttr { get; set; }
        /// <summary>
        /// Class, Dimensions and Radix carry a bare XmlAttribute, so the property name itself
        /// becomes the attribute name, as in Dimensions="...".
        /// </summary>
        [XmlAttribute]
        public string Class { get; set; }
        [XmlAttribute(AttributeName="Constant")]
        public string ConstantAttr { get; set; }
        [XmlAttribute(AttributeName="ExternalAccess")]
        public string ExternalAccessAttr { get; set; }
        [XmlAttribute]
        public string Dimensions { get; set; }
        [XmlAttribute]
        public string Radix { get; set; }
        

        [XmlArray(ElementName="Comments")]
        [XmlArrayItem(ElementName="Comment")]
        public List<CommentsExportData> CommentsExportDataXml { get; set; }
        /// <summary>
        /// Data entries are repeated sibling elements with no wrapper.
        /// </summary>
        [XmlElement(ElementName="Data")]
        public List<DataExportData> DataExportDataXml { get; set; }
    }
}
