using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// List of services provided and required by the product
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Services 
    {
        [JsonConstructor]
        public Services(BaseInterface baseInterface, ObservableCollection<ServiceDescription> providedServiceList, ObservableCollection<RequiredServiceDescription> requiredServicesList, ObservableCollection<string> supportedEngpVersions)
        {
            SupportedEngpVersions = supportedEngpVersions;
            BaseInterface = baseInterface;
            ProvidedServiceList = providedServiceList;
            RequiredServicesList = requiredServicesList;
        }

        [JsonProperty("SupportedEngpVersions", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<string> SupportedEngpVersions { get; }

        [JsonProperty("BaseInterface", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public BaseInterface BaseInterface { get; }

        /// <summary>
        /// Detailed description of the services provided by this module
        /// </summary>
        [JsonProperty("ProvidedServiceList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<ServiceDescription> ProvidedServiceList { get; }

        /// <summary>
        /// Detailed description of the services required by this module
        /// </summary>
        [JsonProperty("RequiredServicesList", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<RequiredServiceDescription> RequiredServicesList { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static Services FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<Services>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
