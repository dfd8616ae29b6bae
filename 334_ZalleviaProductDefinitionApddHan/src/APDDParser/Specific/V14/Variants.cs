namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Variants {

        [JsonConstructor()]
        public Variants(int defaultModuleCode, DeviceIdentification deviceIdentification, string deviceImage, ParameterReference parameterIdVariantSwitch, ObservableCollection<Variant> variantList) {
            DefaultModuleCode = defaultModuleCode;
            DeviceImage = deviceImage;
            ParameterIdVariantSwitch = parameterIdVariantSwitch;
            DeviceIdentification = deviceIdentification;
            VariantList = variantList;
        }
        
        [JsonProperty("DefaultModuleCode", Required = Required.Always)]
        public int DefaultModuleCode { get; }

        [JsonProperty("DeviceImage", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string DeviceImage { get; }

        [JsonProperty("ParameterIdVariantSwitch", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdVariantSwitch { get; }

        [JsonProperty("DeviceIdentification", Required = Required.Always)]
        [Required]
        public DeviceIdentification DeviceIdentification { get; }

        [JsonProperty("VariantList", Required = Required.Always)]
        [Required]
        public ObservableCollection<Variant> VariantList { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static Variants FromJson(string data) {
            return JsonConvert.DeserializeObject<Variants>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
