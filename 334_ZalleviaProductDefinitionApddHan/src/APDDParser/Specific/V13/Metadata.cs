using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Metadata 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Metadata(ObservableCollection<EnumDataType> enumDataTypes)
        {
            EnumDataTypes = enumDataTypes;
        }
                
        [JsonProperty("EnumDataTypes", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<EnumDataType> EnumDataTypes { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Metadata FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Metadata>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
