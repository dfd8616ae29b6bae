namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15 {
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ULoadOscilloscopeGraph  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ULoadOscilloscopeGraph(int killswitchDebounce, int killswitchLevel, double scalingFactor, int undervoltageDebounce, int undervoltageLevel)
        {
            UndervoltageLevel = undervoltageLevel;
            KillswitchLevel = killswitchLevel;
            ScalingFactor = scalingFactor;
            UndervoltageDebounce = undervoltageDebounce;
            KillswitchDebounce = killswitchDebounce;
        }
        
        [Newtonsoft.Json.JsonProperty("UndervoltageLevel", Required = Newtonsoft.Json.Required.Always)]
        public int UndervoltageLevel { get; }
        
        [Newtonsoft.Json.JsonProperty("KillswitchLevel", Required = Newtonsoft.Json.Required.Always)]
        public int KillswitchLevel { get; }
        
        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.Always)]
        public double ScalingFactor { get; }
        
        [Newtonsoft.Json.JsonProperty("UndervoltageDebounce", Required = Newtonsoft.Json.Required.Always)]
        public int UndervoltageDebounce { get; }
        
        [Newtonsoft.Json.JsonProperty("KillswitchDebounce", Required = Newtonsoft.Json.Required.Always)]
        public int KillswitchDebounce { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ULoadOscilloscopeGraph FromJson(string data) {
            return JsonConvert.DeserializeObject<ULoadOscilloscopeGraph>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
