using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using Newtonsoft.Json.Converters;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Profiles 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Profiles(ProfilesList supportedProfiles)
        {
            SupportedProfiles = supportedProfiles;
        }
                
        [JsonProperty("SupportedProfiles", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ProfilesList SupportedProfiles { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Profiles FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Profiles>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
