using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// Complete description of the internal structure of this field device&#39;s web-server
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebInterface 
    {
        [JsonConstructor]
        public WebInterface(ObservableCollection<WebFile> webFiles, WebServer webServer, ObservableCollection<WebSite> webSites)
        {
            WebServer = webServer;
            WebSites = webSites;
            WebFiles = webFiles;
        }

        [JsonProperty("WebServer", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public WebServer WebServer { get; }

        [JsonProperty("WebSites", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<WebSite> WebSites { get; }

        [JsonProperty("WebFiles", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<WebFile> WebFiles { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static WebInterface FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<WebInterface>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
