namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProcessData {

        [JsonConstructor()]
        public ProcessData(CrossCommunication crossCommunication, int minimumCycleTime, Synchronisation synchronisation) {
            MinimumCycleTime = minimumCycleTime;
            CrossCommunication = crossCommunication;
            Synchronisation = synchronisation;
        }
        
        [JsonProperty("MinimumCycleTime", Required = Required.Always)]
        public int MinimumCycleTime { get; }

        [JsonProperty("CrossCommunication", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public CrossCommunication CrossCommunication { get; }

        [JsonProperty("Synchronisation", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Synchronisation Synchronisation { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ProcessData FromJson(string data) {
            return JsonConvert.DeserializeObject<ProcessData>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
