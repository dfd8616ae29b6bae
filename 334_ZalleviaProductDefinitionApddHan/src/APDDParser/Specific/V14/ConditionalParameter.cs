// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Limitation of writing module parameters depending on value of several referenced module parameters.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ConditionalParameter  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ConditionalParameter(ParameterReference parameterId, ObservableCollection<object> values)
        {
            ParameterId = parameterId;
            Values = values;
        }
        
        /// <summary>
        /// Reference to dependent module parameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference ParameterId { get; }
        
        /// <summary>
        /// This list is empty if the depending parameter values should be in a range between MinimumValue and MaximumValue of the target ModuleParameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Values", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<object> Values { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ConditionalParameter FromJson(string data) {
            return JsonConvert.DeserializeObject<ConditionalParameter>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
