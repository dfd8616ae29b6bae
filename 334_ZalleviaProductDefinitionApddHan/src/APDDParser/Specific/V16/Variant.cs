#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variant
    {
        [Newtonsoft.Json.JsonConstructor]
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
        
        [Newtonsoft.Json.JsonProperty("VariantIdentification", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public VariantIdentification VariantIdentification { get; }
        
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(int.MaxValue, MinimumLength = 3)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }
        
        [Newtonsoft.Json.JsonProperty("ChannelGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ChannelGroupIds { get; }
        
        [Newtonsoft.Json.JsonProperty("ParameterGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ParameterGroupIds { get; }
        
        [Newtonsoft.Json.JsonProperty("Profile", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ProfilesList Profile { get; }
        
        [Newtonsoft.Json.JsonProperty("ExternalDeviceDescriptionList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<string> ExternalDeviceDescriptionList { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static Variant FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Variant>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
