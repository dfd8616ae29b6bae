using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumDataTypeDefinition 
    {
        [JsonConstructor]
        public EnumDataTypeDefinition(int bits, string dataType, ObservableCollection<EnumValue> enumValues, int ethercatEnumId, int id, string name)
        {
            Id = id;
            Name = name;
            EthercatEnumId = ethercatEnumId;
            DataType = dataType;
            Bits = bits;
            EnumValues = enumValues;
        }

        [JsonProperty("Id", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int Id { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        [JsonProperty("EthercatEnumId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int EthercatEnumId { get; }

        [JsonProperty("DataType", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get; }

        [JsonProperty("Bits", Required = Required.Always)]
        public int Bits { get; }

        [JsonProperty("EnumValues", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<EnumValue> EnumValues { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static EnumDataTypeDefinition FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<EnumDataTypeDefinition>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
