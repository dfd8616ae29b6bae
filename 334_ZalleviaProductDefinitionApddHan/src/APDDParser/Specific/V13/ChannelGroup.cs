using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelGroup 
    {        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ChannelGroup(
        int channelGroupId, 
        ObservableCollection<ChannelInstantiation> channels, 
        int failSafeParameterGroupId, 
        string name, 
        ObservableCollection<int> parameterGroupIds)
        {
            Name = name;
            ChannelGroupId = channelGroupId;
            Channels = channels;
            FailSafeParameterGroupId = failSafeParameterGroupId;
            ParameterGroupIds = parameterGroupIds;
        }
                
        [JsonProperty("Name", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get;}
                
        [JsonProperty("ChannelGroupId", Required = Required.AllowNull)]
        public int ChannelGroupId { get;}
                
        [JsonProperty("Channels", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<ChannelInstantiation> Channels { get;}
                
        [JsonProperty("FailSafeParameterGroupId", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public int FailSafeParameterGroupId { get;}
                
        [JsonProperty("ParameterGroupIds", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<int> ParameterGroupIds { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static ChannelGroup FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ChannelGroup>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
