using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebInterface 
    {
        [Newtonsoft.Json.JsonConstructor]
        public WebInterface(ObservableCollection<WebFile> webFiles, WebServer webServer, ObservableCollection<WebSite> webSites)
        {
            WebServer = webServer;
            WebSites = webSites;
            WebFiles = webFiles;
        }

        [Newtonsoft.Json.JsonProperty("WebServer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WebServer WebServer { get;}

        [Newtonsoft.Json.JsonProperty("WebSites", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<WebSite> WebSites { get;}

        [Newtonsoft.Json.JsonProperty("WebFiles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<WebFile> WebFiles { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static WebInterface FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebInterface>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
