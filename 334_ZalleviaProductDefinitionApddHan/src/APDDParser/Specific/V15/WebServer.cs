using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebServer 
    {
        [JsonConstructor]
        public WebServer(ParameterReference runningPort, string startPage)
        {
            RunningPort = runningPort;
            StartPage = startPage;
        }
        
        [JsonProperty("RunningPort", Required = Required.Always)]
        [Required]
        public ParameterReference RunningPort { get;}
        
        [JsonProperty("StartPage", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string StartPage { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static WebServer FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<WebServer>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
