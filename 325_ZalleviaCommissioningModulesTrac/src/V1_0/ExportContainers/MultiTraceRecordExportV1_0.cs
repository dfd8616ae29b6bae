/*
 * Top-level JSON container for a multi-trace record, tagged with format "1.0". The constructor
 * copies identity, text and timestamps, then wraps each trace record in TraceRecordExportV1_0 and
 * each view in TraceRecordViewsExportV1_0. The same plugin type and version are passed to every
 * nested record. A null input still sets the plugin fields but leaves everything else at its
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class MultiTraceRecordExportV1_0
    {
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "1.0";

        public MultiTraceRecordExportV1_0(IMultiTraceRecord multiTraceRecord, string pluginType, string pluginVersion)
        {
            PluginType = pluginType;
            PluginVersion = pluginVersion;
            // The null-conditional reads give null Id, Name and Description for a null record.
            // Both DateTimes then stay default(DateTime), and TraceRecords and Views stay null.
            Id = multiTraceRecord?.Id.ToString();
            Name = multiTraceRecord?.Name;
            Description = multiTraceRecord?.Description;
            if (multiTraceRecord != null)
            {
                CreationDateTime = multiTraceRecord.CreationDateTime;
                RecordingDateTime = multiTraceRecord.RecordingDateTime;

                // ToList copies eagerly, so the export reflects the records as they were at
                // construction. A null TraceRecords collection makes Select throw.
                TraceRecords = multiTraceRecord.TraceRecords.Select(o => new TraceRecordExportV1_0(o, pluginType, pluginVersion)).ToList();
                Views = multiTraceRecord.Views.Select(v => new TraceRecordViewsExportV1_0(v)).ToList();
            }
        }

        [JsonProperty("TraceRecords", Required = Required.Always)]
        public List<TraceRecordExportV1_0> TraceRecords { get; set; }

        /// <summary>
        /// A null Views list is left out of the output when writing, while PluginType and
        /// PluginVersion below are written even as null.
        /// </summary>
        [JsonProperty("Views", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Ignore)]
        public List<TraceRecordViewsExportV1_0> Views { get; set; }

        [JsonProperty("PluginType", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Include)]
        public string PluginVersion { get; set; }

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
    }
}
