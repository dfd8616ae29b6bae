using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebSite 
    {
        [JsonConstructor]
        public WebSite(FileDefinition file, System.Collections.ObjectModel.ObservableCollection<int> requiredWebFiles, string title)
        {
            Title = title;
            File = file;
            RequiredWebFiles = requiredWebFiles;
        }
        
        [JsonProperty("Title", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Title { get;}
        
        [JsonProperty("File", Required = Required.Always)]
        [Required]
        public FileDefinition File { get;}
        
        [JsonProperty("RequiredWebFiles", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> RequiredWebFiles { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static WebSite FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<WebSite>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
