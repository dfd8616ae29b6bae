namespace Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1
{
    /// <summary>
    /// Status
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal enum Status
    {
    
        [System.Runtime.Serialization.EnumMember(Value = @"Info")]
        Info = 0,
    
        [System.Runtime.Serialization.EnumMember(Value = @"Warning")]
        Warning = 1,
    
        [System.Runtime.Serialization.EnumMember(Value = @"Error")]
        Error = 2,
    
    }

}
