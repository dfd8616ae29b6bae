#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPort
    {
        [Newtonsoft.Json.JsonConstructor]
        public ApPort(double connectorType, ushort latency, string name, double phyMapping, int portPriority, double type)
        {
            Name = name;
            PortPriority = portPriority;
            Type = type;
            PhyMapping = phyMapping;
            Latency = latency;
            ConnectorType = connectorType;
        }
        
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonProperty("PortPriority", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(-1, int.MaxValue)]
        public int PortPriority { get; }
        
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 4)]
        public double Type { get; }
        
        [Newtonsoft.Json.JsonProperty("PhyMapping", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(-1, 2)]
        public double PhyMapping { get; }
        
        [Newtonsoft.Json.JsonProperty("Latency", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort Latency { get; }
        
        [Newtonsoft.Json.JsonProperty("ConnectorType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, int.MaxValue)]
        public double ConnectorType { get; }
    
    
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
