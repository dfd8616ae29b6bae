/*
 * Maps one rung and its Text child.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class RungExportData{
        /// <summary>
        /// Because Number is an int, it is always written, as 0 when unset, and reading fails if
        /// the attribute text is not a whole number.
        /// </summary>
        [XmlAttribute(AttributeName="Number")]
        public int NumberAttr { get; set; }
        [XmlAttribute(AttributeName="Type")]
        public string TypeAttr { get; set; }
        [XmlElement(ElementName = "Text")]
        public TextExportData TextExportDataXml { get; set; }
    }
}
