namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class SizeDescription {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public SizeDescription(int byteSize, object describingMethodParameter, int elementCount) {
            ByteSize = byteSize;
            ElementCount = elementCount;
            DescribingMethodParameter = describingMethodParameter;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ByteSize", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int ByteSize { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ElementCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int ElementCount { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("DescribingMethodParameter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public object DescribingMethodParameter { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static SizeDescription FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SizeDescription>(data, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
    }
    
}
