namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Parameter {

        [JsonConstructor()]
        public Parameter(int apNodeId, ObservableCollection<ConditionalParameter> conditional, DataDefinition dataDefinition, FieldbusSettings fieldbusSettings, bool isWritable, int parameterId, ParameterInstances parameterInstances, int profile, int storageLocation) {
            ParameterId = parameterId;
            ParameterInstances = parameterInstances;
            IsWritable = isWritable;
            DataDefinition = dataDefinition;
            Profile = profile;
            Conditional = conditional;
            ApNodeId = apNodeId;
            StorageLocation = storageLocation;
            FieldbusSettings = fieldbusSettings;
        }
        
        [JsonProperty("ParameterId", Required = Required.Always)]
        public int ParameterId { get; }

        [JsonProperty("ParameterInstances", Required = Required.Always)]
        [Required]
        public ParameterInstances ParameterInstances { get; }

        [JsonProperty("IsWritable", Required = Required.Always)]
        public bool IsWritable { get; }

        [JsonProperty("DataDefinition", Required = Required.Always)]
        [Required]
        public DataDefinition DataDefinition { get; }

        [JsonProperty("Profile", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Profile { get; }

        [JsonProperty("Conditional", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<ConditionalParameter> Conditional { get; }

        [JsonProperty("ApNodeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ApNodeId { get; }

        [JsonProperty("StorageLocation", Required = Required.Always)]
        [Range(1, 255)]
        public int StorageLocation { get; }

        [JsonProperty("FieldbusSettings", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public FieldbusSettings FieldbusSettings { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static Parameter FromJson(string data) {
            return JsonConvert.DeserializeObject<Parameter>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
