// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Specifies typical order-, configuration- and identification-parameters.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class VariantIdentification  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public VariantIdentification(string configuratorCode, uint zalleviaPartNumberDevice, int moduleClass, int moduleCode, int numberOfApNodes, string orderText)
        {
            ModuleCode = moduleCode;
            ModuleClass = moduleClass;
            NumberOfApNodes = numberOfApNodes;
            OrderText = orderText;
            ZalleviaPartNumberDevice = zalleviaPartNumberDevice;
            ConfiguratorCode = configuratorCode;
        }
        
        [Newtonsoft.Json.JsonProperty("ModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int ModuleCode { get; }
        
        [Newtonsoft.Json.JsonProperty("ModuleClass", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 255)]
        public int ModuleClass { get; }
        
        [Newtonsoft.Json.JsonProperty("NumberOfApNodes", Required = Newtonsoft.Json.Required.Always)]
        public int NumberOfApNodes { get; }
        
        [Newtonsoft.Json.JsonProperty("OrderText", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string OrderText { get; }
        
        [Newtonsoft.Json.JsonProperty("ZalleviaPartNumberDevice", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 4294967295)]
        public uint ZalleviaPartNumberDevice { get; }
        
        [Newtonsoft.Json.JsonProperty("ConfiguratorCode", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ConfiguratorCode { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static VariantIdentification FromJson(string data) {
            return JsonConvert.DeserializeObject<VariantIdentification>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
