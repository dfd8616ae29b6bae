namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Module-specific synchronisation information which describes the input- and output-processing time and the module latency.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Synchronisation  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Synchronisation(int inputProcessingTime, ushort moduleLatency, int outputProcessingTime)
        {
            InputProcessingTime = inputProcessingTime;
            OutputProcessingTime = outputProcessingTime;
            ModuleLatency = moduleLatency;
        }
        
        /// <summary>
        /// Minimum time of AP modules in [ns] between receiving consistent data Set_Data and returning these data Get_Data.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("InputProcessingTime", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int InputProcessingTime { get; }
        
        /// <summary>
        /// Maximum time of AP modules in [ns] between receiving consistent data Set_Data and using these data in the module process, e.g. control loop.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("OutputProcessingTime", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int OutputProcessingTime { get; }
        
        /// <summary>
        /// AP modules data latency in [Bus cycle time] rounded to full bus cycles, i.e. for real-time fieldbus.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ModuleLatency", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ModuleLatency { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static Synchronisation FromJson(string data) {
            return JsonConvert.DeserializeObject<Synchronisation>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
