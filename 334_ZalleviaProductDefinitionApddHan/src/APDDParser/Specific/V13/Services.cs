using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Services 
    {
        [Newtonsoft.Json.JsonConstructor]
        public Services(BaseInterface baseInterface, ObservableCollection<ServiceDescription> providedServiceList, ObservableCollection<RequiredServiceDescription> requiredServicesList, ObservableCollection<string> supportedEngpVersions)
        {
            SupportedEngpVersions = supportedEngpVersions;
            BaseInterface = baseInterface;
            ProvidedServiceList = providedServiceList;
            RequiredServicesList = requiredServicesList;
        }

        [Newtonsoft.Json.JsonProperty("SupportedEngpVersions", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<string> SupportedEngpVersions { get;}

        [Newtonsoft.Json.JsonProperty("BaseInterface", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public BaseInterface BaseInterface { get;}

        [Newtonsoft.Json.JsonProperty("ProvidedServiceList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<ServiceDescription> ProvidedServiceList { get;}

        [Newtonsoft.Json.JsonProperty("RequiredServicesList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<RequiredServiceDescription> RequiredServicesList { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static Services FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Services>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
