/*
 * Holds the Bus child of a port, whose only attribute, Size, is kept as text.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder.Modules{
  
    [IgnoreType]
    [System.Serializable]
    public class BusExportData{
        [XmlAttribute(AttributeName="Size")]
        public string SizeAttr { get; set; }
    }
}
