using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProcessData 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ProcessData(CrossCommunication crossCommunication, int minimumCycleTime, Synchronisation synchronisation)
        {
            MinimumCycleTime = minimumCycleTime;
            CrossCommunication = crossCommunication;
            Synchronisation = synchronisation;
        }

        [Newtonsoft.Json.JsonProperty("MinimumCycleTime", Required = Newtonsoft.Json.Required.Always)]
        public int MinimumCycleTime { get;}

        [Newtonsoft.Json.JsonProperty("CrossCommunication", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CrossCommunication CrossCommunication { get;}

        [Newtonsoft.Json.JsonProperty("Synchronisation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Synchronisation Synchronisation { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static ProcessData FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ProcessData>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
