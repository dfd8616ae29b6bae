using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using System.IO;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebSite 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public WebSite(FileDefinition file, System.Collections.ObjectModel.ObservableCollection<int> requiredWebFiles, string title)
        {
            Title = title;
            File = file;
            RequiredWebFiles = requiredWebFiles;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Title", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Title { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("File", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public FileDefinition File { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("RequiredWebFiles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> RequiredWebFiles { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static WebSite FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebSite>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
