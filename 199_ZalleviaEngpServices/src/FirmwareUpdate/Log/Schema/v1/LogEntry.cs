using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1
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

        [Newtonsoft.Json.JsonProperty("Status", Required = Newtonsoft.Json.Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Status Status { get; }

        [Newtonsoft.Json.JsonProperty("Message", Required = Newtonsoft.Json.Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Message { get; }

        [Newtonsoft.Json.JsonProperty("LogicAddress", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LogicAddress { get; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }

        public static LogEntry FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LogEntry>(data, new Newtonsoft.Json.JsonSerializerSettings {PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    }
}
