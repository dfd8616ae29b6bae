namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ModuleDependency {

        [JsonConstructor()]
        public ModuleDependency(int moduleCode, PlaceInApSystem placeInApSystem) {
            ModuleCode = moduleCode;
            PlaceInApSystem = placeInApSystem;
        }
        
        [JsonProperty("ModuleCode", Required = Required.Always)]
        public int ModuleCode { get; }

        [JsonProperty("PlaceInApSystem", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public PlaceInApSystem PlaceInApSystem { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ModuleDependency FromJson(string data) {
            return JsonConvert.DeserializeObject<ModuleDependency>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
