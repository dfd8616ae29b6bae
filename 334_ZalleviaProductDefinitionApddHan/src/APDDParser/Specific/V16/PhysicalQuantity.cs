using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// An physical quantity which should have its unit field refer to the physical unit ID field the physical quantity description files
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PhysicalQuantity 
    {
        [JsonConstructor]
        public PhysicalQuantity(object dependsOn, string name, int physicalQuantityId, ObservableCollection<PhysicalUnit> physicalUnits)
        {
            PhysicalQuantityId = physicalQuantityId;
            Name = name;
            DependsOn = dependsOn;
            PhysicalUnits = physicalUnits;
        }

        [JsonProperty("PhysicalQuantityId", Required = Required.Always)]
        public int PhysicalQuantityId { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        [JsonProperty("DependsOn", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public object DependsOn { get; }

        /// <summary>
        /// The physicalUnits that the quantity can be represented in
        /// </summary>
        [JsonProperty("PhysicalUnits", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<PhysicalUnit> PhysicalUnits { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static PhysicalQuantity FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<PhysicalQuantity>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
