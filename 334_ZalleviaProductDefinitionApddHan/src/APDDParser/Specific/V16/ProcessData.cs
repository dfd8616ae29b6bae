using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// Description about the Processdata of this field device
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProcessData 
    {
        [JsonConstructor]
        public ProcessData(CrossCommunication crossCommunication, int minimumCycleTime, Synchronisation synchronisation)
        {
            MinimumCycleTime = minimumCycleTime;
            CrossCommunication = crossCommunication;
            Synchronisation = synchronisation;
        }

        /// <summary>
        /// Minimum time in µs in freerun that the master has to wait between two process data telegrams. When setting a cycle time lower than that, &#34;MINIMUM_CYCLE_TIME_ERROR&#34; bit will be set in PDI telegram.
        /// </summary>
        [JsonProperty("MinimumCycleTime", Required = Required.Always)]
        public int MinimumCycleTime { get; }

        [JsonProperty("CrossCommunication", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public CrossCommunication CrossCommunication { get; }

        [JsonProperty("Synchronisation", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Synchronisation Synchronisation { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static ProcessData FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<ProcessData>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
