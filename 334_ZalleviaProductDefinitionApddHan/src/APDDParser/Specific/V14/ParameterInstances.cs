// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Indicates the value of an Array.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterInstances  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ParameterInstances(ushort firstIndex, ushort numberOfInstances, ushort type)
        {
            FirstIndex = firstIndex;
            NumberOfInstances = numberOfInstances;
            Type = type;
        }
        
        /// <summary>
        /// Index of the first value in the ObjectDictionary reserved for array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FirstIndex", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort FirstIndex { get; }
        
        /// <summary>
        /// Number of values reserved in the ObjectDictionary for this parameter (usually equal to ArraySize).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NumberOfInstances", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 65535)]
        public ushort NumberOfInstances { get; }
        
        /// <summary>
        /// Type of the Parameter:
        /// 
        /// 0 = Single Type
        /// 
        /// 1 = Axis
        /// 
        /// 2 = Record Type
        /// 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort Type { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ParameterInstances FromJson(string data) {
            return JsonConvert.DeserializeObject<ParameterInstances>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
