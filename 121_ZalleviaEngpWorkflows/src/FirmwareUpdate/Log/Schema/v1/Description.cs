using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log.Schema.v1
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal class Description
    {
        [JsonConstructor]
        public Description(int schemaVersion)
        {
            SchemaVersion = schemaVersion;
        }

        [JsonProperty("SchemaVersion", Required = Required.Always)]
        public int SchemaVersion { get; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static Description FromJson(string data)
        {
            return JsonConvert.DeserializeObject<Description>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
