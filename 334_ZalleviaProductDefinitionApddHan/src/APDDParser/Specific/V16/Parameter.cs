#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Parameter
    {
        [Newtonsoft.Json.JsonConstructor]
        public Parameter(int apNodeId, System.Collections.ObjectModel.ObservableCollection<ConditionalParameter> conditional, DataDefinition dataDefinition, FieldbusSettings fieldbusSettings, bool isWritable, int parameterId, ParameterInstances parameterInstances, System.Collections.ObjectModel.ObservableCollection<int> profileList, int storageLocation)
        {
            ParameterId = parameterId;
            ParameterInstances = parameterInstances;
            IsWritable = isWritable;
            DataDefinition = dataDefinition;
            ProfileList = profileList;
            Conditional = conditional;
            ApNodeId = apNodeId;
            StorageLocation = storageLocation;
            FieldbusSettings = fieldbusSettings;
        }
        
        [Newtonsoft.Json.JsonProperty("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterId { get; }
        
        [Newtonsoft.Json.JsonProperty("ParameterInstances", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterInstances ParameterInstances { get; }
        
        [Newtonsoft.Json.JsonProperty("IsWritable", Required = Newtonsoft.Json.Required.Always)]
        public bool IsWritable { get; }
        
        [Newtonsoft.Json.JsonProperty("DataDefinition", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DataDefinition DataDefinition { get; }
        
        [Newtonsoft.Json.JsonProperty("ProfileList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> ProfileList { get; }
        
        [Newtonsoft.Json.JsonProperty("Conditional", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<ConditionalParameter> Conditional { get; }
        
        [Newtonsoft.Json.JsonProperty("ApNodeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ApNodeId { get; }
        
        [Newtonsoft.Json.JsonProperty("StorageLocation", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 255)]
        public int StorageLocation { get; }
        
        [Newtonsoft.Json.JsonProperty("FieldbusSettings", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FieldbusSettings FieldbusSettings { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static Parameter FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Parameter>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
