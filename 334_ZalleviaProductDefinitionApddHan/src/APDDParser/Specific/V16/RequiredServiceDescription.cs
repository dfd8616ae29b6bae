#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class RequiredServiceDescription
    {
        [Newtonsoft.Json.JsonConstructor]
        public RequiredServiceDescription(bool optional, System.Collections.ObjectModel.ObservableCollection<ProvidingDevice> providingDevices, ServiceInstantiation serviceId, System.Collections.ObjectModel.ObservableCollection<int> versions)
        {
            ServiceId = serviceId;
            ProvidingDevices = providingDevices;
            Versions = versions;
            Optional = optional;
        }
        
        [Newtonsoft.Json.JsonProperty("ServiceId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ServiceInstantiation ServiceId { get; }
        
        [Newtonsoft.Json.JsonProperty("ProvidingDevices", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<ProvidingDevice> ProvidingDevices { get; }
        
        [Newtonsoft.Json.JsonProperty("Versions", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<int> Versions { get; }
        
        [Newtonsoft.Json.JsonProperty("Optional", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Optional { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static RequiredServiceDescription FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<RequiredServiceDescription>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
