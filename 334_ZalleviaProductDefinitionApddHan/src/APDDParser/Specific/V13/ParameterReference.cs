namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The ParameterReference stores a reference to a parameter. In contrast to real parameters ParameterInstance is not allowed to be zero - always start with 1.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ParameterReference 
    {
        /// <summary>Initializes a new instance of the <see cref="ParameterReference" /> class.</summary>
        /// <param name="parameterId">The ParameterId.</param>
        /// <param name="parameterInstance">The ParameterInstance.</param>

        [JsonConstructor]
        public ParameterReference(int parameterId, int parameterInstance)
        {
            ParameterId = parameterId;
            ParameterInstance = parameterInstance;
        }

        /// <summary>Gets the ParameterId.</summary>
        [Newtonsoft.Json.JsonProperty("ParameterId", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterId {  get;  }

        /// <summary>Gets the ParameterInstance.</summary>
        [Newtonsoft.Json.JsonProperty("ParameterInstance", Required = Newtonsoft.Json.Required.Always)]
        public int ParameterInstance {  get;  }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static ParameterReference FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterReference>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
