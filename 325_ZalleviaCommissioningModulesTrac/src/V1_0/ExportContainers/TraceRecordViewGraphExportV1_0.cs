/*
 * JSON container for one graph of a custom view: its id as a string, its name, its graph type and
 * its channel entries. It has no constructor, so TraceRecordViewsExportV1_0 fills it with an
 * object initializer.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class TraceRecordViewGraphExportV1_0
    {
        [JsonProperty("Id", Required = Required.Always)]
        public string Id { get; set; }

        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("GraphType", Required = Required.Always)]
        public GraphType GraphType { get; set; }

        [JsonProperty("Channels", Required = Required.Always)]
        public IList<TraceRecordViewGraphChannelExportV1_0> Channels { get; set; }
    }
}
