namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;
    using System.Linq;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>Used for synchronisation.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Synchronisation 
    {
        /// <summary>Initializes a new instance of the <see cref="Synchronisation" /> class.</summary>
        /// <param name="inputProcessingTime">The InputProcessingTime. Processing time for synchronous tasks from AP Bus to AP System (FGD3c — 6.3.3 Ports group) [ns] Values range from 0 to 2,147,483,647.</param>
        /// <param name="moduleLatency">The ModuleLatency. Idle Time before end of AP cycle (FGD3c - 6.4.2 Module group) [ns] Values range from 0 to 65,535.</param>
        /// <param name="outputProcessingTime">The OutputProcessingTime. Processing time for synchronous tasks from AP System to AP Bus (FGD3c — 6.3.3 Ports group) [ns] Values range from 0 to 2,147,483,647.</param>

        [JsonConstructor]
        public Synchronisation(int inputProcessingTime, ushort moduleLatency, int outputProcessingTime)
        {
            InputProcessingTime = inputProcessingTime;
            OutputProcessingTime = outputProcessingTime;
            ModuleLatency = moduleLatency;
        }

        /// <summary>Gets or sets the InputProcessingTime. Processing time for synchronous tasks from AP Bus to AP System (FGD3c — 6.3.3 Ports group) [ns] Values range from 0 to 2,147,483,647.</summary>
        [Newtonsoft.Json.JsonProperty("InputProcessingTime", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int InputProcessingTime {  get; }

        /// <summary>Gets or sets the OutputProcessingTime. Processing time for synchronous tasks from AP System to AP Bus (FGD3c — 6.3.3 Ports group) [ns] Values range from 0 to 2,147,483,647.</summary>
        [Newtonsoft.Json.JsonProperty("OutputProcessingTime", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int OutputProcessingTime {  get; }

        /// <summary>Gets or sets the ModuleLatency. Idle Time before end of AP cycle (FGD3c - 6.4.2 Module group) [ns] Values range from 0 to 65,535.</summary>
        [Newtonsoft.Json.JsonProperty("ModuleLatency", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ModuleLatency {  get; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static Synchronisation FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Synchronisation>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
