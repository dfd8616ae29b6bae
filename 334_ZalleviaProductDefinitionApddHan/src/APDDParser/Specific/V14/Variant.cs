using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variant 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Variant(System.Collections.ObjectModel.ObservableCollection<int> channelGroupIds, string description, string name, System.Collections.ObjectModel.ObservableCollection<int> parameterGroupIds, ProfilesList profile, VariantIdentification variantIdentification)
        {
            VariantIdentification = variantIdentification;
            Name = name;
            Description = description;
            ChannelGroupIds = channelGroupIds;
            ParameterGroupIds = parameterGroupIds;
            Profile = profile;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("VariantIdentification", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public VariantIdentification VariantIdentification { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(2147483647, MinimumLength = 3)]
        public string Name { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ChannelGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ChannelGroupIds { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ParameterGroupIds { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Profile", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ProfilesList Profile { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Variant FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Variant>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
