using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ModuleDependency 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ModuleDependency(int moduleCode, PlaceInApSystem placeInApSystem)
        {
            ModuleCode = moduleCode;
            PlaceInApSystem = placeInApSystem;
        }

        [Newtonsoft.Json.JsonProperty("ModuleCode", Required = Newtonsoft.Json.Required.Always)]
        public int ModuleCode { get;}

        [Newtonsoft.Json.JsonProperty("PlaceInApSystem", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PlaceInApSystem PlaceInApSystem { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static ModuleDependency FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleDependency>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
