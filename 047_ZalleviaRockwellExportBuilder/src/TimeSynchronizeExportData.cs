/*
 * Maps time synchronization settings as three text attributes, Priority1, Priority2 and PTPEnable.
 * Each is written as given and omitted when null.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class TimeSynchronizeExportData{
        [XmlAttribute(AttributeName="Priority1")]
        public string Priority1Attr { get; set; }
        [XmlAttribute(AttributeName="Priority2")]
        public string Priority2Attr { get; set; }
        [XmlAttribute(AttributeName="PTPEnable")]
        public string PTPEnableAttr { get; set; }
    }
}
