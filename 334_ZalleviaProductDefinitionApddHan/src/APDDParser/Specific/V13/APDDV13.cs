using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.ObjectModel;
    
    /// <summary>
    ///  A dedicated Version which complies to the new draft version of the webinterface inside the apdd file.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class APDDV13 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public APDDV13(
        ObservableCollection<ChannelGroup> channelGroups, 
        ObservableCollection<Channel> channels, 
        CommunicationConfiguration communicationConfiguration, 
        Dependencies dependencies, 
        Description description, 
        Diagnoses diagnoses, 
        LifeTimeData lifeTimeData, 
        Metadata metadata, 
        ObservableCollection<ParameterGroup> parameterGroups, 
        Parameters parameters, 
        ObservableCollection<PhysicalQuantity> physicalQuantities, 
        Profiles profiles, 
        Services services, 
        Variants variants, 
        WebInterface webInterface)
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
            PhysicalQuantities = physicalQuantities;
            Dependencies = dependencies;
            LifeTimeData = lifeTimeData;
            Profiles = profiles;
            WebInterface = webInterface;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Metadata", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Metadata Metadata { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Description Description { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Variants", Required = Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Variants Variants { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ChannelGroups", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ChannelGroup> ChannelGroups { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Channels", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<Channel> Channels { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ParameterGroups", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ParameterGroup> ParameterGroups { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Parameters", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Parameters Parameters { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Services", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Services Services { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CommunicationConfiguration", Required = Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public CommunicationConfiguration CommunicationConfiguration { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Diagnoses", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Diagnoses Diagnoses { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PhysicalQuantities", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<PhysicalQuantity> PhysicalQuantities { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Dependencies", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Dependencies Dependencies { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LifeTimeData", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public LifeTimeData LifeTimeData { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Profiles", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Profiles Profiles { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("WebInterface", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WebInterface WebInterface { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static APDDV13 FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<APDDV13>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
