using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CommunicationConfiguration 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public CommunicationConfiguration(
        ApPorts apPorts, 
        bool hotplug, 
        OptionalFeatures optionalFeatures, 
        ProcessData processData, 
        int startupDelay, 
        Watchdog watchdog)
        {
            ApPorts = apPorts;
            ProcessData = processData;
            Hotplug = hotplug;
            Watchdog = watchdog;
            StartupDelay = startupDelay;
            OptionalFeatures = optionalFeatures;
        }
                
        [JsonProperty("ApPorts", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ApPorts ApPorts { get;}
                
        [JsonProperty("ProcessData", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ProcessData ProcessData { get;}
                
        [JsonProperty("Hotplug", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public bool Hotplug { get;}
                
        [JsonProperty("Watchdog", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public Watchdog Watchdog { get;}
                
        [JsonProperty("StartupDelay", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int StartupDelay { get;}
                
        [JsonProperty("OptionalFeatures", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public OptionalFeatures OptionalFeatures { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static CommunicationConfiguration FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CommunicationConfiguration>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
