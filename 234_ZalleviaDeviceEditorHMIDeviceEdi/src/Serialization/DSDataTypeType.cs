/*
 * Enumerates data type kinds; @struct escapes the C# keyword so the member reads struct.
 */
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    public enum DSDataTypeType
    {
        basic,
        array,
        container,
        @struct,
        functionBlock
    }
}
