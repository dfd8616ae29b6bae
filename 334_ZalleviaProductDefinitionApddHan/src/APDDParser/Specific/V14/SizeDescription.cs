// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class SizeDescription 
    {

        [JsonConstructor]
        public SizeDescription(int byteSize, object describingMethodParameter, int elementCount)
        {
            ByteSize = byteSize;
            ElementCount = elementCount;
            DescribingMethodParameter = describingMethodParameter;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ByteSize", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, 2147483647)]
        public int ByteSize { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ElementCount", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(0, 2147483647)]
        public int ElementCount { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DescribingMethodParameter", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DescribingMethodParameter { get; }
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static SizeDescription FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SizeDescription>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
