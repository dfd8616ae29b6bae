#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ServiceDescription
    {
        [Newtonsoft.Json.JsonConstructor]
        public ServiceDescription(AccessLevel accessLevel, int apNodeId, System.Collections.ObjectModel.ObservableCollection<MethodParameter> inputData, string name, System.Collections.ObjectModel.ObservableCollection<MethodParameter> outputData, ServiceInstantiation serviceInstantiation, ushort serviceType, ushort subCommandId, string subCommandName, int version)
        {
            Name = name;
            SubCommandId = subCommandId;
            SubCommandName = subCommandName;
            ServiceType = serviceType;
            ServiceInstantiation = serviceInstantiation;
            Version = version;
            AccessLevel = accessLevel;
            ApNodeId = apNodeId;
            InputData = inputData;
            OutputData = outputData;
        }
        
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        [Newtonsoft.Json.JsonProperty("SubCommandId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort SubCommandId { get; }
        
        [Newtonsoft.Json.JsonProperty("SubCommandName", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SubCommandName { get; }
        
        [Newtonsoft.Json.JsonProperty("ServiceType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ServiceType { get; }
        
        [Newtonsoft.Json.JsonProperty("ServiceInstantiation", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ServiceInstantiation ServiceInstantiation { get; }
        
        [Newtonsoft.Json.JsonProperty("Version", Required = Newtonsoft.Json.Required.Always)]
        public int Version { get; }
        
        [Newtonsoft.Json.JsonProperty("AccessLevel", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 3)]
        public AccessLevel AccessLevel { get; }
        
        [Newtonsoft.Json.JsonProperty("ApNodeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ApNodeId { get; }
        
        [Newtonsoft.Json.JsonProperty("InputData", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> InputData { get; }
        
        [Newtonsoft.Json.JsonProperty("OutputData", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> OutputData { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static ServiceDescription FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceDescription>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
