using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterReference 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ParameterReference(int parameterId, int parameterInstance)
        {
            ParameterId = parameterId;
            ParameterInstance = parameterInstance;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterId { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ParameterInstance", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterInstance { get; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static ParameterReference FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterReference>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
