using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class MechanicBackplane 
    {
        [Newtonsoft.Json.JsonConstructor]
        public MechanicBackplane(int enumDataType, int mechanicBackplaneValue)
        {
            MechanicBackplaneValue = mechanicBackplaneValue;
            EnumDataType = enumDataType;
        }

        [Newtonsoft.Json.JsonProperty("MechanicBackplaneValue", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int MechanicBackplaneValue { get;}

        [Newtonsoft.Json.JsonProperty("EnumDataType", Required = Newtonsoft.Json.Required.Always)]
        public int EnumDataType { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static MechanicBackplane FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MechanicBackplane>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
