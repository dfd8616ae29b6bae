/*
 * JSON container for a single trace record in format "1.0". It is written on its own and is also
 * nested inside MultiTraceRecordExportV1_0, which passes down its own plugin type and version. The
 * constructor always stores the plugin values. For a non-null record it also copies identity, part
 * data and timestamps, wraps each channel in TraceRecordChannelExportV1_0 and wraps the trigger,
 * when there is one, in TraceRecordTriggerExportV1_0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class TraceRecordExportV1_0
    {
        /// <summary>
        /// Holds the same "1.0" string that the Version property starts with.
        /// </summary>
        public const string VersionField = "1.0";

        public TraceRecordExportV1_0()
        {

        }

        public TraceRecordExportV1_0(ITraceRecord traceRecord, string pluginType, string pluginVersion)
        {
            PluginType = pluginType;
            PluginVersion = pluginVersion;

            // For a null record only PluginType, PluginVersion and Version are set. Id, Name and
            // the channel list stay null, TimeChannelId is 0 and both dates are default(DateTime).
            if (traceRecord != null)
            {
                OrderCode = traceRecord.OrderCode;
                PartNumber = traceRecord.PartNumber;
                Id = traceRecord.Id.ToString();
                CreationDateTime = traceRecord.CreationDateTime;
                Name = traceRecord.Name;
                Description = traceRecord.Description;
                RecordingDateTime = traceRecord.RecordingDateTime;
                // Channels are converted eagerly; a null TraceRecordChannels collection makes
                // Select throw.
                TraceRecordChannels = traceRecord.TraceRecordChannels.Select(x => new TraceRecordChannelExportV1_0(x)).ToList();
                TimeChannelId = traceRecord.TimeChannelId;

                // Without a trigger the property stays null and is written as an explicit null,
                // because of NullValueHandling.Include.
                if (traceRecord.TraceRecordTrigger != null)
                {
                    TraceRecordTrigger = new TraceRecordTriggerExportV1_0(traceRecord.TraceRecordTrigger);
                }
            }
        }

        /// <summary>
        /// Starts as "1.0" for writing; when reading, Json.NET overwrites it with the value from
        /// the file, which must be present.
        /// </summary>
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "1.0";

        [JsonProperty("PluginType", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PluginVersion { get; set; }

        /// <summary>
        /// OrderCode and PartNumber are always written, as null when the record has none.
        /// </summary>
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
        public List<TraceRecordChannelExportV1_0> TraceRecordChannels { get; set; }

        [JsonProperty("TimeChannelId", Required = Required.Always)]
        public int TimeChannelId { get; set; }

        [JsonProperty("TraceRecordTrigger", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public TraceRecordTriggerExportV1_0 TraceRecordTrigger { get; set; }
    }
}
