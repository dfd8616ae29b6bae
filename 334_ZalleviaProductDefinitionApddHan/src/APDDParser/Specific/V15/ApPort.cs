using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPort 
    {
        [JsonConstructor]
        public ApPort(double connectorType, ushort latency, string name, double phyMapping, int portPriority, double type)
        {
            Name = name;
            PortPriority = portPriority;
            Type = type;
            PhyMapping = phyMapping;
            Latency = latency;
            ConnectorType = connectorType;
        }
        
        [JsonProperty("Name", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Name { get;}
        
        [JsonProperty("PortPriority", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(-1, 2147483647)]
        public int PortPriority { get;}
        
        [JsonProperty("Type", Required = Required.Always)]
        [Range(1, 4)]
        public double Type { get;}
        
        [JsonProperty("PhyMapping", Required = Required.Always)]
        [Range(-1, 2)]
        public double PhyMapping { get;}
        
        [JsonProperty("Latency", Required = Required.Always)]
        [Range(0, 65535)]
        public ushort Latency { get;}
        
        [JsonProperty("ConnectorType", Required = Required.Always)]
        [Range(0, 2147483647)]
        public double ConnectorType { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static ApPort FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<ApPort>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
