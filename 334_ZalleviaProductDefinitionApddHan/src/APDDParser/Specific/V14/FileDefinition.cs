// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 
{
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class FileDefinition 
    {
        [JsonConstructor]
        public FileDefinition(object fileLocation, string fileName)
        {
            FileName = fileName;
            FileLocation = fileLocation;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FileName", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string FileName { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FileLocation", Required=Newtonsoft.Json.Required.Always)]
        public object FileLocation { get; }
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static FileDefinition FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FileDefinition>(data, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
