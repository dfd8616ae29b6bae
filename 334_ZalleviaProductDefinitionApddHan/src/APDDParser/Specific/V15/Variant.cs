using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variant 
    {
        [JsonConstructor]
        public Variant(System.Collections.ObjectModel.ObservableCollection<int> channelGroupIds, string description, System.Collections.ObjectModel.ObservableCollection<string> externalDeviceDescriptionList, string name, System.Collections.ObjectModel.ObservableCollection<int> parameterGroupIds, ProfilesList profile, VariantIdentification variantIdentification)
        {
            VariantIdentification = variantIdentification;
            Name = name;
            Description = description;
            ChannelGroupIds = channelGroupIds;
            ParameterGroupIds = parameterGroupIds;
            Profile = profile;
            ExternalDeviceDescriptionList = externalDeviceDescriptionList;
        }
        
        [JsonProperty("VariantIdentification", Required = Required.Always)]
        [Required]
        public VariantIdentification VariantIdentification { get;}
        
        [JsonProperty("Name", Required = Required.Always)]
        [Required]
        [StringLength(2147483647, MinimumLength = 3)]
        public string Name { get;}
        
        [JsonProperty("Description", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Description { get;}
        
        [JsonProperty("ChannelGroupIds", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ChannelGroupIds { get;}
        
        [JsonProperty("ParameterGroupIds", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ParameterGroupIds { get;}
        
        [JsonProperty("Profile", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ProfilesList Profile { get;}
        
        [JsonProperty("ExternalDeviceDescriptionList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<string> ExternalDeviceDescriptionList { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static Variant FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<Variant>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
