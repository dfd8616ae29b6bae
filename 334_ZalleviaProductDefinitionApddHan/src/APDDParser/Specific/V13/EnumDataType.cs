using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumDataType 
    {
        [Newtonsoft.Json.JsonConstructor]
        public EnumDataType(int bits, string dataType, ObservableCollection<EnumValue> enumValues, int ethercatEnumId, int id, string name)
        {
            Id = id;
            Name = name;
            EthercatEnumId = ethercatEnumId;
            DataType = dataType;
            Bits = bits;
            EnumValues = enumValues;
        }

        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int Id { get;}

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get;}

        [Newtonsoft.Json.JsonProperty("EthercatEnumId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int EthercatEnumId { get;}

        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get;}

        [Newtonsoft.Json.JsonProperty("Bits", Required = Newtonsoft.Json.Required.Always)]
        public int Bits { get;}

        [Newtonsoft.Json.JsonProperty("EnumValues", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<EnumValue> EnumValues { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static EnumDataType FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EnumDataType>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
