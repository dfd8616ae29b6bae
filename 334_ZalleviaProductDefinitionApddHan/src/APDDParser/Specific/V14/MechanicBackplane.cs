namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class MechanicBackplane {

        [JsonConstructor()]
        public MechanicBackplane(int enumDataType, int mechanicBackplaneValue) {
            MechanicBackplaneValue = mechanicBackplaneValue;
            EnumDataType = enumDataType;
        }
        
        [JsonProperty("MechanicBackplaneValue", Required = Required.Always)]
        [Range(0, 2147483647)]
        public int MechanicBackplaneValue { get; }

        [JsonProperty("EnumDataType", Required = Required.Always)]
        public int EnumDataType { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static MechanicBackplane FromJson(string data) {
            return JsonConvert.DeserializeObject<MechanicBackplane>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
