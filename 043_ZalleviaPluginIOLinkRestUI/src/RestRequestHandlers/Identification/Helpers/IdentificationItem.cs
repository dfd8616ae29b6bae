/*
 * Carries the identification values that GetIdentificationExecuteHandler collects and serialises,
 * with each null string property left out of the JSON output.
 */
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification.Helpers
{
    public class IdentificationItem
    {
        /// <summary>
        /// An explicit empty constructor; instances are filled through object initialisers.
        /// </summary>
        public IdentificationItem()
        {
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VendorName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VendorUrl { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VendorText { get; set; }

        /// <summary>
        /// As a uint, VendorId is never null, so it is always present in the JSON, as 0 when the
        /// identification data gave none.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public uint VendorId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProductFamily { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SerialNumber { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HardwareRevision { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FirmwareRevision { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProductText { get; set; }

        /// <summary>
        /// Holds the address of the active variant as text.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OrderText { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProductVariant { get; set; }
    }
}
