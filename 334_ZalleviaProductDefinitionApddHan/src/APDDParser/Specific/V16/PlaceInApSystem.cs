namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class PlaceInApSystem

    {

        [Newtonsoft.Json.JsonConstructor]

        public PlaceInApSystem(int enumDataType, int placeInApSystemValue)

        {

            PlaceInApSystemValue = placeInApSystemValue;

            EnumDataType = enumDataType;

        }



        /// <summary>

        /// Gets the Place in AP system value

        /// Value to be sent to the IO-Link module at neuron level (cluster level) to create the combined module (for all master interfaces)

        /// pseudo datatype "unsignedInteger" not a physical unit

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("PlaceInApSystemValue", Required = Newtonsoft.Json.Required.Always)]

        [Range(0, 2147483647)]

        public int PlaceInApSystemValue { get; }



        /// <summary>

        /// Gets the Enum constant list was defined for this element

        /// </summary>

        [Newtonsoft.Json.JsonProperty("EnumDataType", Required = Newtonsoft.Json.Required.Always)]

        public int EnumDataType { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static PlaceInApSystem FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<PlaceInApSystem>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
