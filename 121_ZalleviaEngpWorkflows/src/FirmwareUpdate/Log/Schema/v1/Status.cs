using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log.Schema.v1
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal enum Status
    {
        [EnumMember(Value = "Info")]
        Info = 0,

        [EnumMember(Value = "Warning")]
        Warning = 1,

        [EnumMember(Value = "Error")]
        Error = 2,
    }
}
