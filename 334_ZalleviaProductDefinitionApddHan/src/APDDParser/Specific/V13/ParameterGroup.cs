using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterGroup 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ParameterGroup(
        string name, 
        int parameterGroupId, 
        ObservableCollection<int> parameterIds)
        {
            Name = name;
            ParameterGroupId = parameterGroupId;
            ParameterIds = parameterIds;
        }
                
        [JsonProperty("Name", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get;}
                
        [JsonProperty("ParameterGroupId", Required = Required.AllowNull)]
        public int ParameterGroupId { get;}
                
        [JsonProperty("ParameterIds", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<int> ParameterIds { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static ParameterGroup FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterGroup>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
