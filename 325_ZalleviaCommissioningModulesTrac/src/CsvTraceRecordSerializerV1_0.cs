/*
 * Writes a trace record as semicolon-separated text encoded as UTF-8. The first row holds each
 * channel's name, followed by its unit in brackets when the unit is not blank. Each further row
 * holds one sample index with every channel's display text, and columns are ordered by channel id.
 */
using System;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.Commissioning.Modules.Trace.Serialization
{
    public class CsvTraceRecordSerializerV1_0 : IConcreteTraceSerializer
    {
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        private const string ColumnSeparator = ";";

        public CsvTraceRecordSerializerV1_0(string pluginType, string pluginVersion)
        {
            _pluginType = pluginType;
            _pluginVersion = pluginVersion;
        }

        public byte[] Serialize(ITraceRecord traceRecord)
        {
            var orderedTraceRecordChannels = traceRecord.TraceRecordChannels.OrderBy(x => x.ChannelId).ToList();
            // The row count comes from the first channel of the unsorted collection, so an empty
            // channel list throws, and every channel must hold at least that many values.
            var dataValueCount = traceRecord.TraceRecordChannels.First().Values.Count();
            var lines = new List<string> {string.Join(ColumnSeparator, orderedTraceRecordChannels.Select(x => string.IsNullOrWhiteSpace(x.Unit) ? x.Name : $"{x.Name} [{x.Unit}]"))};
            for (var i = 0; i < dataValueCount; i++)
            {
                lines.Add(string.Join(ColumnSeparator, orderedTraceRecordChannels.Select(x => x.Values.ElementAt(i).DisplayText)));
            }
            return Encoding.UTF8.GetBytes(string.Join("\n", lines));
        }
    }
}
