/*
 * Carries a requested plugin status in a request body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Zallevia.ToolSuite.Rest.Models.Device;

namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    public class PluginRequest
    {
        /// <summary>
        /// The status travels as its name, such as "open", not as a number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PluginStatus PluginStatus { get; set; }
    }
}
