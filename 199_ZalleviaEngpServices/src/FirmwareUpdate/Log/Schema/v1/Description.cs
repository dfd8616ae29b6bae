using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal class Description
    {
        [JsonConstructor]
        public Description(int schemaVersion)
        {
            SchemaVersion = schemaVersion;
        }

        [Newtonsoft.Json.JsonProperty("SchemaVersion", Required = Newtonsoft.Json.Required.Always)]
        public int SchemaVersion { get; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }

        public static Description FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
}
