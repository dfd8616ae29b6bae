/*
 * Holds the EKey child of a module, carrying only its State attribute as text.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Modules{
  
    [IgnoreType]
    [System.Serializable]
    public class EKeyExportData{
        [XmlAttribute(AttributeName = "State")]
        public string StateAttr { get; set; }
    }
}
