using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Description 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Description(
        int apddSchemaVersion, 
        int fileVersion, 
        string fileVersionDate, 
        string generatedBy)
        {
            GeneratedBy = generatedBy;
            ApddSchemaVersion = apddSchemaVersion;
            FileVersion = fileVersion;
            FileVersionDate = fileVersionDate;
        }
                
        [JsonProperty("GeneratedBy", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string GeneratedBy { get;}
                
        [JsonProperty("ApddSchemaVersion", Required = Required.AllowNull)]
        public int ApddSchemaVersion { get;}
                
        [JsonProperty("FileVersion", Required = Required.AllowNull)]
        public int FileVersion { get;}
                
        [JsonProperty("FileVersionDate", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^2[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1}$")]
        public string FileVersionDate { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Description FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
