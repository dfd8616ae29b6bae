using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public enum Direction
    {
        [EnumMember(Value = "in")]
        In = 0,

        [EnumMember(Value = "out")]
        Out = 1,

        [EnumMember(Value = "inout")]
        Inout = 2
    }
}
