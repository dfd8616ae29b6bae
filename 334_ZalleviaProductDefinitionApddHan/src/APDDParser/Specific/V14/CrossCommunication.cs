using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CrossCommunication 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public CrossCommunication(int maximumConnections, bool supported)
        {
            Supported = supported;
            MaximumConnections = maximumConnections;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("Supported", Required = Newtonsoft.Json.Required.Always)]
        public bool Supported { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("MaximumConnections", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int MaximumConnections { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static CrossCommunication FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CrossCommunication>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
