using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebServer 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public WebServer(ParameterReference runningPort, string startPage)
        {
            RunningPort = runningPort;
            StartPage = startPage;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("RunningPort", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference RunningPort { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("StartPage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StartPage { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static WebServer FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebServer>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
