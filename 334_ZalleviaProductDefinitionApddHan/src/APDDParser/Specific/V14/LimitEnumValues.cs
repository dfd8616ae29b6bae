// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class LimitEnumValues 
    {
        [JsonConstructor]
        public LimitEnumValues(int enumDataType, EnumValues enumValues)
        {
            EnumDataType = enumDataType;
            this.EnumValues = enumValues;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EnumDataType", Required=Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EnumValues", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumValues EnumValues { get; }
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static LimitEnumValues FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LimitEnumValues>(data, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
