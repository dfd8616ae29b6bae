namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;
    using System.Linq;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// A PlaceInApSystem is an enumeration value for an enumeration variable describing a symbolic name for a object in the process data. The distributed clock value is used for FSoE applications only. Generic: 0x00 PNa_: 0x01..0x7F Named PNa: 0x80..0xFD DistributedClock: 0xFE Reserved: 0xFF
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PlaceInApSystem 
    {
        /// <summary>Initializes a new instance of the <see cref="PlaceInApSystem" /> class.</summary>
        /// <param name="enumDataType">The EnumDataType. Values range from 0 to 4,294,967,295.</param>
        /// <param name="placeInApSystemValue">The PlaceInApSystemValue. Values range from 0 to 2,147,483,647.</param>

        [JsonConstructor]
        public PlaceInApSystem(int enumDataType, int placeInApSystemValue)
        {
            PlaceInApSystemValue = placeInApSystemValue;
            EnumDataType = enumDataType;
        }

        /// <summary>Gets the PlaceInApSystemValue.</summary>
        [Newtonsoft.Json.JsonProperty("PlaceInApSystemValue", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int PlaceInApSystemValue {  get;  }

        /// <summary>Gets the EnumDataType.</summary>
        [Newtonsoft.Json.JsonProperty("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType {  get;  }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static PlaceInApSystem FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PlaceInApSystem>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
