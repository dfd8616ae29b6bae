using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterReference 
    {
        [JsonConstructor]
        public ParameterReference(int parameterId, int parameterInstance)
        {
            ParameterId = parameterId;
            ParameterInstance = parameterInstance;
        }
        
        [JsonProperty("ParameterId", Required = Required.Always)]
        public int ParameterId { get;}
        
        [JsonProperty("ParameterInstance", Required = Required.Always)]
        public int ParameterInstance { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static ParameterReference FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<ParameterReference>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
