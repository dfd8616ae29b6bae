using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Synchronisation 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Synchronisation(int inputProcessingTime, ushort moduleLatency, int outputProcessingTime)
        {
            InputProcessingTime = inputProcessingTime;
            OutputProcessingTime = outputProcessingTime;
            ModuleLatency = moduleLatency;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("InputProcessingTime", Required = Newtonsoft.Json.Required.Always)]
        [Range(0, 2147483647)]
        public int InputProcessingTime { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("OutputProcessingTime", Required = Newtonsoft.Json.Required.Always)]
        [Range(0, 2147483647)]
        public int OutputProcessingTime { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ModuleLatency", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Range(0, 65535)]
        public ushort ModuleLatency { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static Synchronisation FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Synchronisation>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
