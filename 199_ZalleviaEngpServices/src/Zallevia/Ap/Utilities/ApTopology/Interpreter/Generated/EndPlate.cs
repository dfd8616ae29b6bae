namespace Zallevia.Ap.Utilities.ApTopology.Interpreter.Generated
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum EndPlate
    {
    
        [System.Runtime.Serialization.EnumMember(Value = @"left endplate")]
        Left_endplate = 0,
    
        [System.Runtime.Serialization.EnumMember(Value = @"right endplate")]
        Right_endplate = 1,
    
    }
}
