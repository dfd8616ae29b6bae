/*
 * Names one property alias, a display label and an attribute name, written as a "property" element
 * with "display" and "name" attributes.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    [XmlType(TypeName ="property")]
    public class DSDataTypePropertyDefinition
    {
        [XmlAttribute(AttributeName = "display")]
        public string Display { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }
}
