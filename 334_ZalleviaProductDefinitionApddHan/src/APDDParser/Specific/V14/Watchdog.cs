namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Watchdog {

        [JsonConstructor()]
        public Watchdog(int nrtWatchdogMinimumTimeout, int processDataWatchdogMinimumTimeout, int stateTransitionMinimumTimeout) {
            ProcessDataWatchdogMinimumTimeout = processDataWatchdogMinimumTimeout;
            NrtWatchdogMinimumTimeout = nrtWatchdogMinimumTimeout;
            StateTransitionMinimumTimeout = stateTransitionMinimumTimeout;
        }
        
        [JsonProperty("ProcessDataWatchdogMinimumTimeout", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(1000, 2147483647)]
        public int ProcessDataWatchdogMinimumTimeout { get; }

        [JsonProperty("NrtWatchdogMinimumTimeout", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(100000, 2147483647)]
        public int NrtWatchdogMinimumTimeout { get; }

        [JsonProperty("StateTransitionMinimumTimeout", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(1000000, 2147483647)]
        public int StateTransitionMinimumTimeout { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static Watchdog FromJson(string data) {
            return JsonConvert.DeserializeObject<Watchdog>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
