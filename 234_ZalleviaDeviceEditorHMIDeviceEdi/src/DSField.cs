/*
 * Lists four field names, mapped for XML serialization under the type name field_name.
 */
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    [XmlType("field_name")]
    public enum DSField
    {
        tagname,
        datatype,
        array,
        arraysize
    }
}
