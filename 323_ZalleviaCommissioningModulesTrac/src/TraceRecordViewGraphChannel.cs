/*
 * Collects channel ids per string key in a dictionary. A key's list is created on first use, and
 * ids already present under that key are skipped, so each list holds distinct ids in insertion
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    public class TraceRecordViewGraphChannel : ITraceRecordViewGraphChannels
    {
        public TraceRecordViewGraphChannel()
        {
            TraceRecordChannelInfo = new Dictionary<string, IList<int>>();
        }

        public IDictionary<string, IList<int>> TraceRecordChannelInfo { get; }

        public void AddChannelData(string key, int channelId)
        {
            // A null key throws ArgumentNullException from the dictionary.
            if (TraceRecordChannelInfo.ContainsKey(key))
            {
                if (!TraceRecordChannelInfo[key].Contains(channelId))
                    TraceRecordChannelInfo[key].Add(channelId);
            }
            else
            {
                var channelInfo = new List<int> { channelId };
                TraceRecordChannelInfo[key] = channelInfo;

            }
        }

        public void AddChannelData(string key, IEnumerable<int> channelIds)
        {
            // Each id goes through the single-id overload, so duplicates within the input collapse
            // as well. A null sequence throws when it is enumerated.
            foreach (var id in channelIds)
                AddChannelData(key, id);
        }
    }
}
