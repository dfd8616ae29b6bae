using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_1.ExportContainers
{
    // As their version 1.0 twins.

    /// <summary>
    /// JSON form of a custom view and all of its graphs.
    /// </summary>
    public class TraceRecordViewsExportV1_1
    {
        public TraceRecordViewsExportV1_1()
        {
            Graphs = new List<TraceRecordViewGraphExportV1_1>();
        }

        public TraceRecordViewsExportV1_1(ITraceRecordCustomView traceRecordsGraphView)
            : this()
        {
            Id = traceRecordsGraphView.Id.ToString();
            Name = traceRecordsGraphView.Name;
            foreach (var graph in traceRecordsGraphView.Graphs)
            {
                Graphs.Add(new TraceRecordViewGraphExportV1_1
                {
                    Id = graph.Id.ToString(),
                    Name = graph.Name,
                    GraphType = graph.GraphType,
                    Channels = (graph.GraphData ?? new List<ITraceRecordViewGraphChannels>())
                        .Select(graphChannel => new TraceRecordViewGraphChannelExportV1_1
                        {
                            TraceRecordChannelInfo = graphChannel.TraceRecordChannelInfo.ToDictionary(
                                kvp => kvp.Key, kvp => (IList<int>)kvp.Value.Where(o => o >= 0).ToList())
                        })
                        .ToList()
                });
            }
        }

        [JsonProperty("Id", Required = Required.Always)]
        public string Id { get; set; }

        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("Graphs", Required = Required.Always)]
        public IList<TraceRecordViewGraphExportV1_1> Graphs { get; set; }
    }

    /// <summary>
    /// One graph inside a custom view.
    /// </summary>
    public class TraceRecordViewGraphExportV1_1
    {
        [JsonProperty("Id", Required = Required.Always)]
        public string Id { get; set; }

        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("GraphType", Required = Required.Always)]
        public GraphType GraphType { get; set; }

        [JsonProperty("Channels", Required = Required.Always)]
        public IList<TraceRecordViewGraphChannelExportV1_1> Channels { get; set; }
    }

    /// <summary>
    /// Maps a trace record id to the channel ids shown in one graph slot.
    /// </summary>
    public class TraceRecordViewGraphChannelExportV1_1
    {
        [JsonProperty("TraceRecordChannelInfo", Required = Required.Always)]
        public IDictionary<string, IList<int>> TraceRecordChannelInfo { get; set; }
    }
}
