namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>Each service are stored in it. The services define each incoming as well as outgoing interface.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class BaseInterface 
    {
        /// <summary>Initializes a new instance of the <see cref="BaseInterface" /> class.</summary>
        /// <param name="getFullDiagnosticImage">The <see cref="T:System.ComponentModel.BindingList1" />. Contains at the moment at least the service to retrieve all diagnostic entries at once.</param>
        /// <param name="readFile">The <see cref="T:System.ComponentModel.BindingList1" />. Includes all services to read files.</param>
        /// <param name="readParameter">The <see cref="T:System.ComponentModel.BindingList1" />. Includes all services to read parameter.</param>
        /// <param name="writeFile">The <see cref="T:System.ComponentModel.BindingList1" />. Includes all services to write files.</param>
        /// <param name="writeParameter">The <see cref="T:System.ComponentModel.BindingList1" />. Includes all services to write parameter.</param>

        [JsonConstructor]
        public BaseInterface(System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> getFullDiagnosticImage, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> readFile, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> readParameter, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> writeFile, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> writeParameter)
        {
            ReadParameter = readParameter;
            WriteParameter = writeParameter;
            ReadFile = readFile;
            WriteFile = writeFile;
            GetFullDiagnosticImage = getFullDiagnosticImage;
        }

        /// <summary>Gets the ReadParameter.</summary>
        [Newtonsoft.Json.JsonProperty("ReadParameter", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> ReadParameter { get;  }

        /// <summary>Gets the WriteParameter.</summary>
        [Newtonsoft.Json.JsonProperty("WriteParameter", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> WriteParameter {  get;  }

        /// <summary>Gets the ReadFile.</summary>
        [Newtonsoft.Json.JsonProperty("ReadFile", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> ReadFile {  get;  }

        /// <summary>Gets the WriteFile.</summary>
        [Newtonsoft.Json.JsonProperty("WriteFile", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> WriteFile { get;  }

        /// <summary>Gets the GetFullDiagnosticImage. Includes at the moment at least the service to retrieve all diagnostic entries at once.</summary>
        [Newtonsoft.Json.JsonProperty("GetFullDiagnosticImage", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> GetFullDiagnosticImage {  get;  }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static BaseInterface FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<BaseInterface>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
