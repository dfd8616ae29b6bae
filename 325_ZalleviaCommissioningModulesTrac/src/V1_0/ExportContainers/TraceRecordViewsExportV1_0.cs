/*
 * Converts one custom view into JSON form: its id and name, plus every graph with the channel maps
 * it holds. Each graph becomes a TraceRecordViewGraphExportV1_0 with a list of
 * TraceRecordViewGraphChannelExportV1_0 entries, and negative channel numbers are dropped on the
 * way. Graphs is never null, even when the view is null.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class TraceRecordViewsExportV1_0
    {
        public TraceRecordViewsExportV1_0(ITraceRecordCustomView traceRecordsGraphView)
        {
            // Graphs is created before the null check, so a null view exports an empty list with
            // null Id and Name.
            Graphs = new List<TraceRecordViewGraphExportV1_0>();
            if (traceRecordsGraphView != null)
            {
                Id = traceRecordsGraphView.Id.ToString();
                Name = traceRecordsGraphView.Name;
                foreach (var graph in traceRecordsGraphView.Graphs)
                {
                    List<TraceRecordViewGraphChannelExportV1_0> traceRecordViewGraphChannelExport = new List<TraceRecordViewGraphChannelExportV1_0>();
                    // A graph with null GraphData still gets exported, with an empty Channels
                    // list.
                    if (graph.GraphData != null)
                    {
                        foreach (var graphChannel in graph.GraphData)
                        {
                            // Each channel map is copied with negative entries dropped, e.g. [2,
                            // -1, 0] becomes [2, 0]. A key whose list ends up empty is kept with
                            // an empty list.
                            traceRecordViewGraphChannelExport.Add(
                                new TraceRecordViewGraphChannelExportV1_0
                                {
                                    TraceRecordChannelInfo = graphChannel.TraceRecordChannelInfo.ToDictionary
                                        (kvp => kvp.Key, kvp => (IList<int>)kvp.Value.Where(o => o >= 0).ToList())
                                });
                        }
                    }

                    // The graph id is stored as a string, and each graph is added in the order the
                    // view lists them.
                    Graphs.Add(new TraceRecordViewGraphExportV1_0
                    {
                        Id = graph.Id.ToString(),
                        Name = graph.Name,
                        GraphType = graph.GraphType,
                        Channels = traceRecordViewGraphChannelExport
                    });
                }
            }
        }

        [JsonProperty("Id", Required = Required.Always)]
        public string Id { get; set; }

        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("Graphs", Required = Required.Always)]
        public IList<TraceRecordViewGraphExportV1_0> Graphs { get; set; }
    }
}
