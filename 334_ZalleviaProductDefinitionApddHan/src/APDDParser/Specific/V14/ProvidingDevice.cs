// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Source of supplying power.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProvidingDevice  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ProvidingDevice(int enumDataType, int providingDeviceValue)
        {
            ProvidingDeviceValue = providingDeviceValue;
            EnumDataType = enumDataType;
        }
        
        [Newtonsoft.Json.JsonProperty("ProvidingDeviceValue", Required = Newtonsoft.Json.Required.Always)]
        public int ProvidingDeviceValue { get; }
        
        [Newtonsoft.Json.JsonProperty("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ProvidingDevice FromJson(string data) {
            return JsonConvert.DeserializeObject<ProvidingDevice>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
