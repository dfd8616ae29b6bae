using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log.Schema.v1
{
    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v12.0.0.0)")]
    internal class LogEntry
    {
        [JsonConstructor]
        public LogEntry(int logicAddress, string message, Status status)
        {
            Status = status;
            Message = message;
            LogicAddress = logicAddress;
        }

        [JsonProperty("Status", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Status Status { get; }

        [JsonProperty("Message", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Message { get; }

        [JsonProperty("LogicAddress", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int LogicAddress { get; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static LogEntry FromJson(string data)
        {
            return JsonConvert.DeserializeObject<LogEntry>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
