/*
 * Gives the JSON shape for process data: input and output item lists under the keys InProcessData
 * and OutProcessData, with a null list left out when serialised.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData.Helpers
{
    public class ProcessData
    {
        [JsonProperty("InProcessData", NullValueHandling = NullValueHandling.Ignore)]
        public List<ProcessDataItem> InProcessDataItems { get; set; }

        [JsonProperty("OutProcessData", NullValueHandling = NullValueHandling.Ignore)]
        public List<ProcessDataItem> OutProcessDataItems { get; set; }
    }
}
