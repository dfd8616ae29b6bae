using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// List of ApPorts provided by this device
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPorts 
    {
        [JsonConstructor]
        public ApPorts(ObservableCollection<FieldbusPort> fieldbusList, ObservableCollection<ApPort> portList)
        {
            PortList = portList;
            FieldbusList = fieldbusList;
        }

        [JsonProperty("PortList", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<ApPort> PortList { get; }

        [JsonProperty("FieldbusList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<FieldbusPort> FieldbusList { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static ApPorts FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<ApPorts>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
