namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;

    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The web site is stored. The start page is the one that is loaded when opening a device embedded website. The WebFile is a container with all required web files. The WebSite is a container for all websites. Each of them is mapping to a WebServer description.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class WebSite 
    {
        /// <summary>Initializes a new instance of the <see cref="WebSite" /> class.</summary>
        /// <param name="file">The File.</param>
        /// <param name="requiredWebFiles">The <see cref="T:System.ComponentModel.BindingList1" />. A list of required web files (eg javascript libs).</param>
        /// <param name="title">The <see cref="T:System.String" />. The title of the website.</param>

        [JsonConstructor]
        public WebSite(FileDefinition file, System.Collections.ObjectModel.ObservableCollection<int> requiredWebFiles, string title)
        {
            Title = title;
            File = file;
            RequiredWebFiles = requiredWebFiles;
        }

        /// <summary>Gets the Title.</summary>
        [Newtonsoft.Json.JsonProperty("Title", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Title {  get; }

        /// <summary>Gets the File.</summary>
        [Newtonsoft.Json.JsonProperty("File", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public FileDefinition File {  get; }

        /// <summary>Gets the RequiredWebFiles. A list of required web files (eg javascript libs).</summary>
        [Newtonsoft.Json.JsonProperty("RequiredWebFiles", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<int> RequiredWebFiles {  get;  }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static WebSite FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebSite>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
