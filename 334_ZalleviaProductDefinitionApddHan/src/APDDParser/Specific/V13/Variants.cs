using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variants 
    {
        [Newtonsoft.Json.JsonConstructor]
        public Variants(int defaultModuleCode, DeviceIdentification deviceIdentification, ParameterReference parameterIdVariantSwitch, ObservableCollection<Variant> variantList)
        {
            DefaultModuleCode = defaultModuleCode;
            ParameterIdVariantSwitch = parameterIdVariantSwitch;
            DeviceIdentification = deviceIdentification;
            VariantList = variantList;
        }

        [Newtonsoft.Json.JsonProperty("DefaultModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int DefaultModuleCode { get;}

        [Newtonsoft.Json.JsonProperty("ParameterIdVariantSwitch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdVariantSwitch { get;}

        [Newtonsoft.Json.JsonProperty("DeviceIdentification", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DeviceIdentification DeviceIdentification { get;}

        [Newtonsoft.Json.JsonProperty("VariantList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<Variant> VariantList { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static Variants FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Variants>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
