namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebInterface {

        [JsonConstructor()]
        public WebInterface(ObservableCollection<WebFile> webFiles, WebServer webServer, ObservableCollection<WebSite> webSites) {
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

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static WebInterface FromJson(string data) {
            return JsonConvert.DeserializeObject<WebInterface>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
