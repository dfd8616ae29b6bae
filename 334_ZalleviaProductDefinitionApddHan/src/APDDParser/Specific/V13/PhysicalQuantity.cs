using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PhysicalQuantity 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public PhysicalQuantity(
        object dependsOn, 
        string name, 
        int physicalQuantityId, 
        ObservableCollection<PhysicalUnit> physicalUnits)
        {
            PhysicalQuantityId = physicalQuantityId;
            Name = name;
            DependsOn = dependsOn;
            PhysicalUnits = physicalUnits;
        }
                
        [JsonProperty("PhysicalQuantityId", Required = Required.AllowNull)]
        public int PhysicalQuantityId { get;}
                
        [JsonProperty("Name", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get;}
                
        [JsonProperty("DependsOn", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public object DependsOn { get;}
                
        [JsonProperty("PhysicalUnits", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<PhysicalUnit> PhysicalUnits { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static PhysicalQuantity FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PhysicalQuantity>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
