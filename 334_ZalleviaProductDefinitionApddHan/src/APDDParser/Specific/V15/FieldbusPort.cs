using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class FieldbusPort 
    {
        [JsonConstructor]
        public FieldbusPort(System.Collections.ObjectModel.ObservableCollection<ApPort> fieldbusPortList, double fieldbusType, double role)
        {
            FieldbusType = fieldbusType;
            Role = role;
            FieldbusPortList = fieldbusPortList;
        }
        
        [JsonProperty("FieldbusType", Required = Required.Always)]
        public double FieldbusType { get;}
        
        [JsonProperty("Role", Required = Required.Always)]
        public double Role { get;}
        
        [JsonProperty("FieldbusPortList", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<ApPort> FieldbusPortList { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static FieldbusPort FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<FieldbusPort>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
