namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;
    using System.Linq;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The cross communications stores all required information for connections between CMMTs (cross communications).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CrossCommunication 
    {
        /// <summary>Initializes a new instance of the <see cref="CrossCommunication" /> class.</summary>
        /// <param name="maximumConnections">The MaximumConnections.</param>
        /// <param name="supported">The <see cref="T:System.Boolean" />. Is this feature supported (enabled or disabled in FGD3c)?.</param>

        [JsonConstructor]
        public CrossCommunication(int maximumConnections, bool supported)
        {
            Supported = supported;
            MaximumConnections = maximumConnections;
        }

        /// <summary>Gets or sets the Supported. Is this feature supported (enabled or disabled in FGD3c)?</summary>
        [Newtonsoft.Json.JsonProperty("Supported", Required = Newtonsoft.Json.Required.Always)]
        public bool Supported {  get; }

        /// <summary>Gets the MaximumConnections. how many cross communication connections are supported. Values range from 1 to 2,147,483,647</summary>
        [Newtonsoft.Json.JsonProperty("MaximumConnections", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int MaximumConnections {  get; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static CrossCommunication FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CrossCommunication>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
