namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;


    using System.Collections.ObjectModel;


    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class ConditionalParameter

    {

        [Newtonsoft.Json.JsonConstructor]

        public ConditionalParameter(ParameterReference parameterId, ObservableCollection<object> values)

        {

            ParameterId = parameterId;

            Values = values;

        }



        /// <summary>

        /// Gets the Parameter with parent value condition

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ParameterId", Required = Newtonsoft.Json.Required.Always)]

        [Required]

        public ParameterReference ParameterId { get; }



        /// <summary>

        /// Gets the Values

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Values", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public ObservableCollection<object> Values { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static ConditionalParameter FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<ConditionalParameter>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
