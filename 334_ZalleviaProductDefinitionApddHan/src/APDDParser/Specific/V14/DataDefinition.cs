// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// The definition of the variable part of a ModuleParameter.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DataDefinition  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public DataDefinition(int arraySize, ObservableCollection<DataDefinition> complexDataTypeDescription, string dataType, object defaultValue, string description, LimitEnumValues limitEnumValues, object maximumValue, object minimumValue, string name, int physicalUnitId, int relevantBits, double scalingFactor, ObservableCollection<int> validPhysicalUnitIds)
        {
            Name = name;
            Description = description;
            DefaultValue = defaultValue;
            ScalingFactor = scalingFactor;
            DataType = dataType;
            RelevantBits = relevantBits;
            ArraySize = arraySize;
            LimitEnumValues = limitEnumValues;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            PhysicalUnitId = physicalUnitId;
            ValidPhysicalUnitIds = validPhysicalUnitIds;
            ComplexDataTypeDescription = complexDataTypeDescription;
        }
        
        /// <summary>
        /// Name of parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Name { get; }
        
        /// <summary>
        /// Description of the content of the parameter. For parameters defined in Profiles this description shall be used.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }

        /// <summary>
        /// Default value to the parameter in current physical units.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DefaultValue", Required = Newtonsoft.Json.Required.Always)]
        public object DefaultValue { get; set; }
        
        /// <summary>
        /// Scaling-Factor to apply to the fundamental unit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ScalingFactor { get; }

        /// <summary>
        /// Data type of the Parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get; }
        
        /// <summary>
        /// Relevant bits within value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RelevantBits", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RelevantBits { get; }
        
        /// <summary>
        /// 0 = no array; 1..n = size of array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ArraySize", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int ArraySize { get; }
        
        /// <summary>
        /// Enumeration of possible values of Parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LimitEnumValues", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public LimitEnumValues LimitEnumValues { get; }
        
        /// <summary>
        /// Minimum possible value in current physical units.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MinimumValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object MinimumValue { get; set; }

        /// <summary>
        /// Maximum possible value in current physical units.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MaximumValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object MaximumValue { get; set; }
        
        /// <summary>
        /// ID of physical unit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PhysicalUnitId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PhysicalUnitId { get; }
        
        /// <summary>
        /// List of IDs of physical units which may be used. The first ID of this list is the initial ID. Setting of another ID is then supported (see service get_physical_unit). This means that the data will be converted when the Physical Unit is changed (e.g. from meter to millimeter or vice versa). The newly set physical unit is valid until the next reset service.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ValidPhysicalUnitIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<int> ValidPhysicalUnitIds { get; }
        
        /// <summary>
        /// If the data type of a ModuleParameter is defined as complex in the Settings section (i.e. complexType), the several data fields are described furthermore in this element.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ComplexDataTypeDescription", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<DataDefinition> ComplexDataTypeDescription { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static DataDefinition FromJson(string data) {
            return JsonConvert.DeserializeObject<DataDefinition>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
