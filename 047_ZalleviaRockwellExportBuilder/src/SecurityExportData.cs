/*
 * Maps security settings as two text attributes, Code and ChangesToDetect. Both are written
 * verbatim and left out of the output when null.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class SecurityExportData{
        [XmlAttribute(AttributeName="Code")]
        public string CodeAttr { get; set; }
        [XmlAttribute(AttributeName="ChangesToDetect")]
        public string ChangesToDetectAttr { get; set; }
    }
}
