/*
 * Holds the communication values that GetCommunicationDataExecuteHandler fills and serialises;
 * null string members are dropped from the JSON.
 */
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification.Helpers
{
    public class CommunicationData
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IOLinkRevision { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string TransmissionRate { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MinCycleTime { get; set; }

        /// <summary>
        /// The Ignore setting has no effect on uint members, so both byte counts are always
        /// written, as 0 when no process data instance exists.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public uint ProcessDataInByteCount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public uint ProcessDataOutByteCount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SupportSIOModeText { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SupportISDUText { get; set; }
    }
}
