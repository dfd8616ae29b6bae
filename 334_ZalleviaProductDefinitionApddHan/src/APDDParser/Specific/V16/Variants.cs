using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// List of device variants provided by this field device
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variants 
    {
        [JsonConstructor]
        public Variants(int defaultModuleCode, DeviceIdentification deviceIdentification, string deviceImage, ParameterReference parameterIdVariantSwitch, ObservableCollection<Variant> variantList)
        {
            DefaultModuleCode = defaultModuleCode;
            DeviceImage = deviceImage;
            ParameterIdVariantSwitch = parameterIdVariantSwitch;
            DeviceIdentification = deviceIdentification;
            VariantList = variantList;
        }

        [JsonProperty("DefaultModuleCode", Required = Required.Always)]
        public int DefaultModuleCode { get; }

        [JsonProperty("DeviceImage", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DeviceImage { get; }

        [JsonProperty("ParameterIdVariantSwitch", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdVariantSwitch { get; }

        [JsonProperty("DeviceIdentification", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public DeviceIdentification DeviceIdentification { get; }

        /// <summary>
        /// List of variants that are compatible with each other. If exclusively used and needed use the switch by variant id mechanism! FO These values may be switchable from a controller application program at runtime by using the switch by value mechanism.
        /// </summary>
        [JsonProperty("VariantList", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<Variant> VariantList { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static Variants FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<Variants>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
