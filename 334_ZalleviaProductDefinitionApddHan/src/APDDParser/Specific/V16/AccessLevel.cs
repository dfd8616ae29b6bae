using System.CodeDom.Compiler;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public enum AccessLevel
    {
        _1 = 1,
        _2 = 2,
        _3 = 3
    }
}
