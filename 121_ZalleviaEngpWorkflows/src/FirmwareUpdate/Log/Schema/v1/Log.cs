using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log.Schema.v1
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

        [JsonProperty("Description", Required = Required.Always)]
        [Required]
        public Description Description { get; }

        [JsonProperty("Successful", Required = Required.Always)]
        public bool Successful { get; }

        [JsonProperty("Messages", Required = Required.Always)]
        [Required]
        public ObservableCollection<LogEntry> Messages { get; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static Log FromJson(string data)
        {
            return JsonConvert.DeserializeObject<Log>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
