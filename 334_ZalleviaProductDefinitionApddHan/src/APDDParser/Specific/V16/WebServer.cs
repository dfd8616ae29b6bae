#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebServer
    {
        [Newtonsoft.Json.JsonConstructor]
        public WebServer(ParameterReference runningPort, string startPage)
        {
            RunningPort = runningPort;
            StartPage = startPage;
        }
        
        [Newtonsoft.Json.JsonProperty("RunningPort", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference RunningPort { get; }
        
        [Newtonsoft.Json.JsonProperty("StartPage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StartPage { get; }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static WebServer FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebServer>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
