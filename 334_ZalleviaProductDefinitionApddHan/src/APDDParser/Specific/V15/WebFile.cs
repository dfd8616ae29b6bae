using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebFile 
    {
        [JsonConstructor]
        public WebFile(FileDefinition file, int webFileId)
        {
            WebFileId = webFileId;
            File = file;
        }
        
        [JsonProperty("WebFileId", Required = Required.Always)]
        public int WebFileId { get;}
        
        [JsonProperty("File", Required = Required.Always)]
        [Required]
        public FileDefinition File { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static WebFile FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<WebFile>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
