// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Parameters of Method for inputs and outputs.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class MethodParameter  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public MethodParameter(ObservableCollection<MethodParameter> complexDataTypeDescription, string dataType, string description, int index, string name, int physicalQuantityId, SizeDescription sizeDescription)
        {
            Index = index;
            Name = name;
            Description = description;
            DataType = dataType;
            SizeDescription = sizeDescription;
            PhysicalQuantityId = physicalQuantityId;
            ComplexDataTypeDescription = complexDataTypeDescription;
        }
        
        /// <summary>
        /// Index of event parameter in Event array (only applicable to startable events).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Index", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Index { get; }
        
        /// <summary>
        /// Name of the Parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        /// <summary>
        /// Description of the Parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }
        
        /// <summary>
        /// Data type of parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get; }

        /// <summary>
        /// Description of data type in SZL.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SizeDescription", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public SizeDescription SizeDescription { get; }

        /// <summary>
        /// Reference to the two previous attributes via Physical quantity 
        /// whereby 0 means not applicable/defined.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PhysicalQuantityId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PhysicalQuantityId { get; }
        
        /// <summary>
        /// Complex data types are identified by adding a dot ‘.’ in the string at the locations of the array and/or the structure containers. In case of arrays, the element position in the array is represented by a number in low brackets[0]. There is no limitation about the number of arrays in a single string.
        /// 
        /// In principle the same as DataDefinition.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ComplexDataTypeDescription", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<MethodParameter> ComplexDataTypeDescription { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static MethodParameter FromJson(string data) {
            return JsonConvert.DeserializeObject<MethodParameter>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
