using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class RequiredServiceDescription 
    {
        [JsonConstructor]
        public RequiredServiceDescription(bool optional, System.Collections.ObjectModel.ObservableCollection<ProvidingDevice> providingDevices, ServiceInstantiation serviceId, System.Collections.ObjectModel.ObservableCollection<int> versions)
        {
            ServiceId = serviceId;
            ProvidingDevices = providingDevices;
            Versions = versions;
            Optional = optional;
        }
        
        [JsonProperty("ServiceId", Required = Required.Always)]
        [Required]
        public ServiceInstantiation ServiceId { get;}
        
        [JsonProperty("ProvidingDevices", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<ProvidingDevice> ProvidingDevices { get;}
        
        [JsonProperty("Versions", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<int> Versions { get;}
        
        [JsonProperty("Optional", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Optional { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static RequiredServiceDescription FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<RequiredServiceDescription>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
