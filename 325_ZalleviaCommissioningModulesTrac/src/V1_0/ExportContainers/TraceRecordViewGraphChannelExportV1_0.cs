/*
 * JSON container for one graph channel entry: a map from string keys to integer lists, which
 * TraceRecordViewsExportV1_0 fills.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class TraceRecordViewGraphChannelExportV1_0
    {
        [JsonProperty("TraceRecordChannelInfo", Required = Required.Always)]
        public IDictionary<string, IList<int>> TraceRecordChannelInfo { get; set; }
    }
}
