using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ServiceDescription 
    {
        [JsonConstructor]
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
        
        [JsonProperty("Name", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Name { get;}
        
        [JsonProperty("SubCommandId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 65535)]
        public ushort SubCommandId { get;}
        
        [JsonProperty("SubCommandName", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string SubCommandName { get;}
        
        [JsonProperty("ServiceType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 65535)]
        public ushort ServiceType { get;}
        
        [JsonProperty("ServiceInstantiation", Required = Required.Always)]
        [Required]
        public ServiceInstantiation ServiceInstantiation { get;}
        
        [JsonProperty("Version", Required = Required.Always)]
        public int Version { get;}
        
        [JsonProperty("AccessLevel", Required = Required.Always)]
        [Range(1, 3)]
        public AccessLevel AccessLevel { get;}
        
        [JsonProperty("ApNodeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ApNodeId { get;}
        
        [JsonProperty("InputData", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> InputData { get;}
        
        [JsonProperty("OutputData", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> OutputData { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static ServiceDescription FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<ServiceDescription>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
