/*
 * Maps one routine with Name and Type attributes. Each RLLContent entry in its list becomes a
 * separate RLLContent element that holds its own rungs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class RoutineExportData{
        [XmlAttribute(AttributeName="Name")]
        public string NameAttr { get; set; }
        [XmlAttribute(AttributeName="Type")]
        public string TypeAttr { get; set; }
        [XmlElement(ElementName = "RLLContent")]
        public List<RLLContentExportData> RLLContentExportDataXml { get; set; }
    }
}
