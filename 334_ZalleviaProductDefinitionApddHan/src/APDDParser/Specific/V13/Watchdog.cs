using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Watchdog 
    {
        [Newtonsoft.Json.JsonConstructor]
        public Watchdog(int nrtWatchdogMinimumTimeout, int processDataWatchdogMinimumTimeout, int stateTransitionMinimumTimeout)
        {
            ProcessDataWatchdogMinimumTimeout = processDataWatchdogMinimumTimeout;
            NrtWatchdogMinimumTimeout = nrtWatchdogMinimumTimeout;
            StateTransitionMinimumTimeout = stateTransitionMinimumTimeout;
        }

        [Newtonsoft.Json.JsonProperty("ProcessDataWatchdogMinimumTimeout", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1000, 2147483647)]
        public int ProcessDataWatchdogMinimumTimeout { get;}

        [Newtonsoft.Json.JsonProperty("NrtWatchdogMinimumTimeout", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(100000, 2147483647)]
        public int NrtWatchdogMinimumTimeout { get;}

        [Newtonsoft.Json.JsonProperty("StateTransitionMinimumTimeout", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1000000, 2147483647)]
        public int StateTransitionMinimumTimeout { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static Watchdog FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Watchdog>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
