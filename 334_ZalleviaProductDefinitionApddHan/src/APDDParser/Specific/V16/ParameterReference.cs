#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterReference
    {
        [Newtonsoft.Json.JsonConstructor]
        public ParameterReference(int parameterId, int parameterInstance)
        {
            ParameterId = parameterId;
            ParameterInstance = parameterInstance;
        }
        
        [Newtonsoft.Json.JsonProperty("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterId { get; }
        
        [Newtonsoft.Json.JsonProperty("ParameterInstance", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterInstance { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static ParameterReference FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterReference>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
