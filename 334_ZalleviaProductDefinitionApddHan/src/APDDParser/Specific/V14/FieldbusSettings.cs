// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Specific properties for sending module parameters to the burden module.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class FieldbusSettings  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public FieldbusSettings(ushort bitOffset, bool byteSwapNeeded, bool isStartupParameter)
        {
            IsStartupParameter = isStartupParameter;
            BitOffset = bitOffset;
            ByteSwapNeeded = byteSwapNeeded;
        }
        
        /// <summary>
        /// Parameter is sent at startup of burden module.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IsStartupParameter", Required = Newtonsoft.Json.Required.Always)]
        public bool IsStartupParameter { get; }
        
        /// <summary>
        /// Bit offset within the burden module parameter (if used by burden module).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("BitOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort BitOffset { get; }
        
        /// <summary>
        /// Byte swapping needed for parameter in burden module.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ByteSwapNeeded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ByteSwapNeeded { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static FieldbusSettings FromJson(string data) {
            return JsonConvert.DeserializeObject<FieldbusSettings>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
