/*
 * Carries one process data entry for JSON: channel id, data type, current and prepared values, and
 * description. Null strings are left out of the serialised output.
 */
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData.Helpers
{
    public class ProcessDataItem
    {
        public ProcessDataItem()
        {
        }

        /// <summary>
        /// Being a uint, ChannelId is never null, so NullValueHandling has no effect and 0 is
        /// always written.
        /// </summary>
        [JsonProperty("ChannelId", NullValueHandling = NullValueHandling.Ignore)]
        public uint ChannelId { get; set; }

        [JsonProperty("DataType", NullValueHandling = NullValueHandling.Ignore)]
        public string DataType { get; set; }

        [JsonProperty("CurrentValue", NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentValue { get; set; }

        [JsonProperty("PreparedValue", NullValueHandling = NullValueHandling.Ignore)]
        public string PreparedValue { get; set; }

        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
}
