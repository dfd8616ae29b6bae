namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class EnumValue

    {

        [Newtonsoft.Json.JsonConstructor]

        public EnumValue(string text, int value)

        {

            Value = value;

            Text = text;

        }



        /// <summary>

        /// Gets the Value

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Value", Required = Newtonsoft.Json.Required.Always)]

        public int Value { get; }



        /// <summary>

        /// Gets the Text

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Text", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Text { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static EnumValue FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<EnumValue>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
