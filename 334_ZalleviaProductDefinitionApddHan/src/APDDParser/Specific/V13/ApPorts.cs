using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApPorts 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ApPorts(ObservableCollection<ApPort> portList)
        {
            PortList = portList;
        }

        [Newtonsoft.Json.JsonProperty("PortList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ObservableCollection<ApPort> PortList { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static ApPorts FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApPorts>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
