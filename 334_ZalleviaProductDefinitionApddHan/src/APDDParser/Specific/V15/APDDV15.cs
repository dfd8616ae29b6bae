using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    using System.Collections.ObjectModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class APDDV15
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public APDDV15(ObservableCollection<ChannelGroup> channelGroups, ObservableCollection<Channel> channels, CommunicationConfiguration communicationConfiguration, Dependencies dependencies, Description description, DeviceFeatures deviceFeatures, Diagnoses diagnoses, LifeTimeData lifeTimeData, Metadata metadata, ObservableCollection<ParameterGroup> parameterGroups, Parameters parameters, Profiles profiles, Services services, Variants variants, WebInterface webInterface)
        {
            Metadata = metadata;
            Description = description;
            Variants = variants;
            ChannelGroups = channelGroups;
            Channels = channels;
            ParameterGroups = parameterGroups;
            Parameters = parameters;
            Services = services;
            CommunicationConfiguration = communicationConfiguration;
            Diagnoses = diagnoses;
            Dependencies = dependencies;
            LifeTimeData = lifeTimeData;
            Profiles = profiles;
            WebInterface = webInterface;
            DeviceFeatures = deviceFeatures;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("Metadata", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]             
        public Metadata Metadata { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Description Description { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Variants", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Variants Variants { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ChannelGroups", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]           
        public ObservableCollection<ChannelGroup> ChannelGroups { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Channels", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]         
        public ObservableCollection<Channel> Channels { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroups", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]         
        public ObservableCollection<ParameterGroup> ParameterGroups { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Parameters", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]             
        public Parameters Parameters { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Services", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]         
        public Services Services { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("CommunicationConfiguration", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public CommunicationConfiguration CommunicationConfiguration { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Diagnoses", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]            
        public Diagnoses Diagnoses { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Dependencies", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]          
        public Dependencies Dependencies { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("LifeTimeData", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]           
        public LifeTimeData LifeTimeData { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Profiles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]         
        public Profiles Profiles { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("WebInterface", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]             
        public WebInterface WebInterface { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("DeviceFeatures", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]            
        public DeviceFeatures DeviceFeatures { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
            {
                PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
            });
        }
        
        public static APDDV15 FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<APDDV15>(data, new Newtonsoft.Json.JsonSerializerSettings()
            {
                PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
            });
        }
    }
}
