namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.ObjectModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class VariantIdentification {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public VariantIdentification(ObservableCollection<string> alternativeConfiguratorCodesList, ObservableCollection<uint> alternativeZalleviaPartNumbersDeviceList, ObservableCollection<string> alternativeOrderTextsList, string configuratorCode, uint zalleviaPartNumberDevice, int moduleClass, int moduleCode, int numberOfApNodes, string orderText) {
            ModuleCode = moduleCode;
            ModuleClass = moduleClass;
            NumberOfApNodes = numberOfApNodes;
            OrderText = orderText;
            ZalleviaPartNumberDevice = zalleviaPartNumberDevice;
            ConfiguratorCode = configuratorCode;
            AlternativeOrderTextsList = alternativeOrderTextsList;
            AlternativeZalleviaPartNumbersDeviceList = alternativeZalleviaPartNumbersDeviceList;
            AlternativeConfiguratorCodesList = alternativeConfiguratorCodesList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int ModuleCode { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ModuleClass", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 255)]
        public int ModuleClass { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("NumberOfApNodes", Required = Newtonsoft.Json.Required.Always)]
        public int NumberOfApNodes { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("OrderText", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string OrderText { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ZalleviaPartNumberDevice", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 4294967295)]
        public uint ZalleviaPartNumberDevice { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ConfiguratorCode", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ConfiguratorCode { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("AlternativeOrderTextsList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<string> AlternativeOrderTextsList { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("AlternativeZalleviaPartNumbersDeviceList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<uint> AlternativeZalleviaPartNumbersDeviceList { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("AlternativeConfiguratorCodesList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<string> AlternativeConfiguratorCodesList { get; }
    
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static VariantIdentification FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<VariantIdentification>(data, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
    }
    
}
