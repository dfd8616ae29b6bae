using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal class Log
    {
        [JsonConstructor]
        public Log(Description description, ObservableCollection<LogEntry> messages, bool successful)
        {
            Description = description;
            Successful = successful;
            Messages = messages;
        }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [Required]
        public Description Description { get; }

        [Newtonsoft.Json.JsonProperty("Successful", Required = Newtonsoft.Json.Required.Always)]
        public bool Successful { get; }

        [Newtonsoft.Json.JsonProperty("Messages", Required = Newtonsoft.Json.Required.Always)]
        [Required]
        public ObservableCollection<LogEntry> Messages { get; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }

        public static Log FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Log>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
}
