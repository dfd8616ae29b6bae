namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System.Linq;

    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The RequiredServiceDescription is used to store required services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class RequiredServiceDescription 
    {
        /// <summary>Initializes a new instance of the <see cref="RequiredServiceDescription" /> class.</summary>
        /// <param name="optional">The Optional. Controls if the service is only optional.</param>
        /// <param name="providingDevices">The <see cref="T:System.ComponentModel.BindingList1" />. The ProvidingDevices is a list of GSDs that can be searched from the development system Zallevia Automation in the GSD search and APDD.</param>
        /// <param name="serviceId">The ServiceId.</param>
        /// <param name="versions">The <see cref="T:System.ComponentModel.BindingList1" />. The list of versions compatible with this description.</param>

        [JsonConstructor]
        public RequiredServiceDescription(bool optional, System.Collections.ObjectModel.ObservableCollection<ProvidingDevice> providingDevices, ServiceInstantiation serviceId, System.Collections.ObjectModel.ObservableCollection<int> versions)
        {
            ServiceId = serviceId;
            ProvidingDevices = providingDevices;
            Versions = versions;
            Optional = optional;
        }


        /// <summary>Gets the ServiceId.</summary>
        [Newtonsoft.Json.JsonProperty("ServiceId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ServiceInstantiation ServiceId {  get;  }

        /// <summary>Gets the ProvidingDevices. The ProvidingDevices is a list of GSDs that can be searched from the development system Zallevia Automation in the GSD search and APDD. Each ProvidingDevice must be available on disk.</summary>
        [Newtonsoft.Json.JsonProperty("ProvidingDevices", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.ObjectModel.ObservableCollection<ProvidingDevice> ProvidingDevices {  get; }

        /// <summary>Gets the Versions. The list of versions compatible with this description.</summary>
        [Newtonsoft.Json.JsonProperty("Versions", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<int> Versions {  get;  }

        /// <summary>Gets or sets the Optional. Controls if the service is only optional.</summary>
        [Newtonsoft.Json.JsonProperty("Optional", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Optional {  get;  }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static RequiredServiceDescription FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<RequiredServiceDescription>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
