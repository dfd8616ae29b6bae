namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PhysicalQuantity {

        [JsonConstructor()]
        public PhysicalQuantity(object dependsOn, string name, int physicalQuantityId, ObservableCollection<PhysicalUnit> physicalUnits) {
            PhysicalQuantityId = physicalQuantityId;
            Name = name;
            DependsOn = dependsOn;
            PhysicalUnits = physicalUnits;
        }
        
        [JsonProperty("PhysicalQuantityId", Required = Required.Always)]
        public int PhysicalQuantityId { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string Name { get; }

        [JsonProperty("DependsOn", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public object DependsOn { get; }

        [JsonProperty("PhysicalUnits", Required = Required.Always)]
        [Required]
        public ObservableCollection<PhysicalUnit> PhysicalUnits { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static PhysicalQuantity FromJson(string data) {
            return JsonConvert.DeserializeObject<PhysicalQuantity>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
