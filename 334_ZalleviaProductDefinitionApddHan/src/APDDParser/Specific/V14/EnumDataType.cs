namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumDataType {

        [JsonConstructor()]
        public EnumDataType(int bits, string dataType, ObservableCollection<EnumValue> enumValues, int ethercatEnumId, int id, string name) {
            Id = id;
            Name = name;
            EthercatEnumId = ethercatEnumId;
            DataType = dataType;
            Bits = bits;
            EnumValues = enumValues;
        }
        
        [JsonProperty("Id", Required = Required.Always)]
        [Range(1, 2147483647)]
        public int Id { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string Name { get; }

        [JsonProperty("EthercatEnumId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(1, 2147483647)]
        public int EthercatEnumId { get; }

        [JsonProperty("DataType", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string DataType { get; }

        [JsonProperty("Bits", Required = Required.Always)]
        public int Bits { get; }

        [JsonProperty("EnumValues", Required = Required.Always)]
        [Required]
        public ObservableCollection<EnumValue> EnumValues { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static EnumDataType FromJson(string data) {
            return JsonConvert.DeserializeObject<EnumDataType>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
