using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using Newtonsoft.Json.Converters;
    using System.Collections.ObjectModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Dependencies 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Dependencies(
        MechanicBackplane mechanicBackplane, 
        ObservableCollection<ModuleDependency> modulesNeeded)
        {
            ModulesNeeded = modulesNeeded;
            MechanicBackplane = mechanicBackplane;
        }
                
        [JsonProperty("ModulesNeeded", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<ModuleDependency> ModulesNeeded { get;}
                
        [JsonProperty("MechanicBackplane", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public MechanicBackplane MechanicBackplane { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Dependencies FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dependencies>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
