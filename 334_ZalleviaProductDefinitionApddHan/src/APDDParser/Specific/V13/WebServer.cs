namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The web server provides access to a device embedded website. Several websites can be provided by the device. Each of them may have their own port number. The start page is selected in the commissioning tool when starting the website.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebServer 
    {
        /// <summary>Initializes a new instance of the <see cref="WebServer" /> class.</summary>
        /// <param name="runningPort">The RunningPort.</param>
        /// <param name="startPage">The <see cref="T:System.String" />. StartPage is the name of the web site that contain all resources. As the website is stored in the APDD it points to the web site and has the form websiteX—e.g. “website0”. From the product definitions point of view this is an identifier.</param>

        [JsonConstructor]
        public WebServer(ParameterReference runningPort, string startPage)
        {
            RunningPort = runningPort;
            StartPage = startPage;
        }

        /// <summary>Gets the RunningPort.</summary>
        [Newtonsoft.Json.JsonProperty("RunningPort", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ParameterReference RunningPort {  get; }

        /// <summary>Gets the StartPage. StartPage is the name of the web site that contain all resources. As the website is stored in the APDD it points to the web site and has the form websiteX—e.g. “website0”. From the product definitions point of view this is an identifier. It’s not backed by web content.</summary>
        [Newtonsoft.Json.JsonProperty("StartPage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StartPage {  get; } 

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
