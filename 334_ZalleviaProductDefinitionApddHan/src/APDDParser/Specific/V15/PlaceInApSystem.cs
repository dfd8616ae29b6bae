namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Place in AP System to be used for uniquely identifying an AP node in an AP system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PlaceInApSystem  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public PlaceInApSystem(int enumDataType, int placeInApSystemValue)
        {
            PlaceInApSystemValue = placeInApSystemValue;
            EnumDataType = enumDataType;
        }
        
        /// <summary>
        /// Current place in AP system.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PlaceInApSystemValue", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int PlaceInApSystemValue { get; }
        
        [Newtonsoft.Json.JsonProperty("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static PlaceInApSystem FromJson(string data) {
            return JsonConvert.DeserializeObject<PlaceInApSystem>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
