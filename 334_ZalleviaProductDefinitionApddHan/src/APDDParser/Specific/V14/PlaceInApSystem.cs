using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PlaceInApSystem 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public PlaceInApSystem(int enumDataType, int placeInApSystemValue)
        {
            PlaceInApSystemValue = placeInApSystemValue;
            EnumDataType = enumDataType;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PlaceInApSystemValue", Required = Newtonsoft.Json.Required.Always)]
        [Range(0, 2147483647)]
        public int PlaceInApSystemValue { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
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
