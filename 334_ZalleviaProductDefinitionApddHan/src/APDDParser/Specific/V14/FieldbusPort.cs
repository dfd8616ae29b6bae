using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class FieldbusPort 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public FieldbusPort(System.Collections.ObjectModel.ObservableCollection<ApPort> fieldbusPortList, double fieldbusType, double role)
        {
            FieldbusType = fieldbusType;
            Role = role;
            FieldbusPortList = fieldbusPortList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FieldbusType", Required = Newtonsoft.Json.Required.Always)]
        public double FieldbusType { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("Role", Required = Newtonsoft.Json.Required.Always)]
        public double Role { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("FieldbusPortList", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ApPort> FieldbusPortList { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static FieldbusPort FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FieldbusPort>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
