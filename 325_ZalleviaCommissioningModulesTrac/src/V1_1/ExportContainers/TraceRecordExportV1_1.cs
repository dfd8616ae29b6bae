using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_1.ExportContainers
{
    // As its version 1.0 twin, with the custom views of the record.

    /// <summary>
    /// JSON form of a single trace record with its channels, optional trigger and custom views.
    /// </summary>
    public class TraceRecordExportV1_1
    {
        public TraceRecordExportV1_1()
        {
        }

        public TraceRecordExportV1_1(ITraceRecord traceRecord, string pluginType, string pluginVersion)
        {
            PluginType = pluginType;
            PluginVersion = pluginVersion;

            if (traceRecord != null)
            {
                OrderCode = traceRecord.OrderCode;
                PartNumber = traceRecord.PartNumber;
                Id = traceRecord.Id.ToString();
                CreationDateTime = traceRecord.CreationDateTime;
                Name = traceRecord.Name;
                Description = traceRecord.Description;
                RecordingDateTime = traceRecord.RecordingDateTime;
                TraceRecordChannels = traceRecord.TraceRecordChannels.Select(x => new TraceRecordChannelExportV1_1(x)).ToList();
                TimeChannelId = traceRecord.TimeChannelId;
                Views = traceRecord.Views.Select(v => new TraceRecordViewsExportV1_1(v)).ToList();

                if (traceRecord.TraceRecordTrigger != null)
                {
                    TraceRecordTrigger = new TraceRecordTriggerExportV1_1(traceRecord.TraceRecordTrigger);
                }
            }
        }

        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "1.1";

        [JsonProperty("PluginType", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PluginVersion { get; set; }

        [JsonProperty("OrderCode", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string OrderCode { get; set; }

        [JsonProperty("PartNumber", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PartNumber { get; set; }

        [JsonProperty("Id", Required = Required.Always)]
        public string Id { get; set; }

        [JsonProperty("CreationDateTime", Required = Required.Always)]
        public DateTime CreationDateTime { get; set; }

        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("Description", Required = Required.Always)]
        public string Description { get; set; }

        [JsonProperty("RecordingDateTime", Required = Required.Always)]
        public DateTime RecordingDateTime { get; set; }

        [JsonProperty("TraceRecordChannels", Required = Required.Always)]
        public List<TraceRecordChannelExportV1_1> TraceRecordChannels { get; set; }

        [JsonProperty("TimeChannelId", Required = Required.Always)]
        public int TimeChannelId { get; set; }

        [JsonProperty("TraceRecordTrigger", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public TraceRecordTriggerExportV1_1 TraceRecordTrigger { get; set; }

        [JsonProperty("Views", Required = Required.Always)]
        public List<TraceRecordViewsExportV1_1> Views { get; set; }
    }
}
