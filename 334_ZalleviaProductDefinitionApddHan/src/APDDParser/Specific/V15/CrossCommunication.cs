namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Providing of cross communication used to exchange data between different AP nodes.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CrossCommunication  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public CrossCommunication(int maximumConnections, bool supported)
        {
            Supported = supported;
            MaximumConnections = maximumConnections;
        }
        
        /// <summary>
        /// Indicator, whether AP node supports cross communication.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Supported", Required = Newtonsoft.Json.Required.Always)]
        public bool Supported { get; }
        
        /// <summary>
        /// Maximum number of AP nodes that can be connected simultaneously.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MaximumConnections", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int MaximumConnections { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static CrossCommunication FromJson(string data) {
            return JsonConvert.DeserializeObject<CrossCommunication>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
