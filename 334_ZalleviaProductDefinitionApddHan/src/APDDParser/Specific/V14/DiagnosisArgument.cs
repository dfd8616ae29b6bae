// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Array of arguments which is transmitted with the diagnosis.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class DiagnosisArgument  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public DiagnosisArgument(string dataType, string description, ushort indexNumber, string name)
        {
            IndexNumber = indexNumber;
            DataType = dataType;
            Name = name;
            Description = description;
        }
        
        /// <summary>
        /// Index of argument in the Diagnosis data array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IndexNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort IndexNumber { get; }
        
        /// <summary>
        /// Data type of argument.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get; }
        
        /// <summary>
        /// Name of argument.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        /// <summary>
        /// Description of argument. Describes the location in the diagnosis list and the used signal.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static DiagnosisArgument FromJson(string data) {
            return JsonConvert.DeserializeObject<DiagnosisArgument>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
