namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPorts {

        [JsonConstructor()]
        public ApPorts(ObservableCollection<FieldbusPort> fieldbusList, ObservableCollection<ApPort> portList) {
            PortList = portList;
            FieldbusList = fieldbusList;
        }
        
        [JsonProperty("PortList", Required = Required.Always)]
        [Required]
        public ObservableCollection<ApPort> PortList { get; }

        [JsonProperty("FieldbusList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<FieldbusPort> FieldbusList { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ApPorts FromJson(string data) {
            return JsonConvert.DeserializeObject<ApPorts>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
