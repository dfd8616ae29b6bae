namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;
    using System.Linq;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// APPort
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPort 
    {
        /// <summary>Initializes a new instance of the <see cref="ApPort" /> class.</summary>
        /// <param name="latency">The Latency. Port Cycle Time (FGD3c — 6.3.2 Ports group) [ns] Values range from 0 to 65,535.</param>
        /// <param name="phyMapping">The <see cref="T:System.Double" />. PhyMapping (FGD3c—Part-3). Unused: 0 PHY1: 1 PHY2: 2.</param>
        /// <param name="type">The <see cref="T:System.Double" />. Type. Values range from 1 to 3. 1: AP_In 2: AP_Out 3: AP_InOut.</param>

        [JsonConstructor]
        public ApPort(ushort latency, double phyMapping, double type)
        {
            Type = type;
            PhyMapping = phyMapping;
            Latency = latency;
        }

        /// <summary>Gets the Type.</summary>
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 3)]
        public double Type {  get; }

        /// <summary>Gets the PhyMapping. PhyMapping (FGD3c—Part-3). Unused: 0 PHY1: 1 PHY2: 2</summary>
        [Newtonsoft.Json.JsonProperty("PhyMapping", Required = Newtonsoft.Json.Required.Always)]
        public double PhyMapping {  get; }

        /// <summary>Gets or sets the Latency. Port Cycle Time (FGD3c — 6.3.2 Ports group) [ns] Values range from 0 to 65,535.</summary>
        [Newtonsoft.Json.JsonProperty("Latency", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort Latency { get;  }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static ApPort FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApPort>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
