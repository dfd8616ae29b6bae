namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System.Linq;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// A web server can offer additional web files that are used from a web site to provide a complete functionality.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebFile 
    {
        /// <summary>Initializes a new instance of the <see cref="WebFile" /> class.</summary>
        /// <param name="file">The File.</param>
        /// <param name="webFileId">The WebFileId.</param>

        [JsonConstructor]
        public WebFile(FileDefinition file, int webFileId)
        {
            WebFileId = webFileId;
            File = file;
        }

        /// <summary>Gets the WebFileId.</summary>
        [Newtonsoft.Json.JsonProperty("WebFileId", Required = Newtonsoft.Json.Required.Always)]
        public int WebFileId {  get;  }


        /// <summary>Gets the File.</summary>
        [Newtonsoft.Json.JsonProperty("File", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public FileDefinition File {  get; } 

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static WebFile FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebFile>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
