using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ServiceDescription 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("SubCommandId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort SubCommandId { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("SubCommandName", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SubCommandName { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ServiceType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ServiceType { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ServiceInstantiation", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ServiceInstantiation ServiceInstantiation { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Version", Required = Newtonsoft.Json.Required.Always)]
        public int Version { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("AccessLevel", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 3)]
        public AccessLevel AccessLevel { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ApNodeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ApNodeId { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("InputData", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> InputData { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("OutputData", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> OutputData { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static ServiceDescription FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceDescription>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
