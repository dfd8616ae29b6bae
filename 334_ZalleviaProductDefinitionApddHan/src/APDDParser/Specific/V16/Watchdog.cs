using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Watchdog 
    {
        [JsonConstructor]
        public Watchdog(int nrtWatchdogMinimumTimeout, int processDataWatchdogMinimumTimeout, int stateTransitionMinimumTimeout)
        {
            ProcessDataWatchdogMinimumTimeout = processDataWatchdogMinimumTimeout;
            NrtWatchdogMinimumTimeout = nrtWatchdogMinimumTimeout;
            StateTransitionMinimumTimeout = stateTransitionMinimumTimeout;
        }

        /// <summary>
        /// Watchdog state machine timeout for realtime data. In nanoseconds.
        /// </summary>
        [JsonProperty("ProcessDataWatchdogMinimumTimeout", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1000, 2147483647)]
        public int ProcessDataWatchdogMinimumTimeout { get; }

        /// <summary>
        /// Watchdog timeout for acyclic data. In nanoseconds.
        /// </summary>
        [JsonProperty("NrtWatchdogMinimumTimeout", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(100000, 2147483647)]
        public int NrtWatchdogMinimumTimeout { get; }

        /// <summary>
        /// Watchdog in case of state change. In nanoseconds.
        /// </summary>
        [JsonProperty("StateTransitionMinimumTimeout", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1000000, 2147483647)]
        public int StateTransitionMinimumTimeout { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static Watchdog FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<Watchdog>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
