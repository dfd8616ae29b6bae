using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Parameter 
    {
        [Newtonsoft.Json.JsonConstructor]
        public Parameter(int apNodeId, ObservableCollection<ConditionalParameter> conditional, DataDefinition dataDefinition, FieldbusSettings fieldbusSettings, bool isWritable, int parameterId, ParameterInstances parameterInstances, int profile, int storageLocation, int version)
        {
            ParameterId = parameterId;
            ParameterInstances = parameterInstances;
            Version = version;
            IsWritable = isWritable;
            DataDefinition = dataDefinition;
            Profile = profile;
            Conditional = conditional;
            ApNodeId = apNodeId;
            StorageLocation = storageLocation;
            FieldbusSettings = fieldbusSettings;
        }

        [Newtonsoft.Json.JsonProperty("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterId { get;}

        [Newtonsoft.Json.JsonProperty("ParameterInstances", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterInstances ParameterInstances { get;}

        [Newtonsoft.Json.JsonProperty("Version", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 255)]
        public int Version { get;}

        [Newtonsoft.Json.JsonProperty("IsWritable", Required = Newtonsoft.Json.Required.Always)]
        public bool IsWritable { get;}

        [Newtonsoft.Json.JsonProperty("DataDefinition", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DataDefinition DataDefinition { get;}

        [Newtonsoft.Json.JsonProperty("Profile", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Profile { get;}

        [Newtonsoft.Json.JsonProperty("Conditional", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ConditionalParameter> Conditional { get;}

        [Newtonsoft.Json.JsonProperty("ApNodeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ApNodeId { get;}

        [Newtonsoft.Json.JsonProperty("StorageLocation", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 255)]
        public int StorageLocation { get;}

        [Newtonsoft.Json.JsonProperty("FieldbusSettings", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FieldbusSettings FieldbusSettings { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static Parameter FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Parameter>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
