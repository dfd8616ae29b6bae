using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using System.IO;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebFile 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public WebFile(FileDefinition file, int webFileId)
        {
            WebFileId = webFileId;
            File = file;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("WebFileId", Required = Newtonsoft.Json.Required.Always)]
        public int WebFileId { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("File", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public FileDefinition File { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static WebFile FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebFile>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
