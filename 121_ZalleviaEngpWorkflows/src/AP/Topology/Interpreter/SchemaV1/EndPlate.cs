using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV1
{
    [GeneratedCode("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EndPlate
    {
        [EnumMember(Value = @"left endplate")]
        Left_endplate = 0,

        [EnumMember(Value = @"right endplate")]
        Right_endplate = 1,
    }
}
