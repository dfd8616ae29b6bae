using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    /// <summary>
    /// Persists the MTR-View Graph Channel Information for each gridshape.
    /// </summary>
    public class MultiTraceRecordViewGraphChannel : IMultiTraceRecordViewGraphChannels
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiTraceRecordViewGraphChannel"/> class.
        /// </summary>
        public MultiTraceRecordViewGraphChannel()
        {
            // The dictionary uses ordinal string comparison, so keys differing only in case are
            // separate recordings.
            this.TraceRecordChannelInfo = new Dictionary<string, IList<int>>();
        }

        /// <summary>
        /// Gets the trace record channel information.
        /// </summary>
        /// <value>
        /// The trace record channel information.
        /// </value>
        public IDictionary<string, IList<int>> TraceRecordChannelInfo { get; }

        /// <summary>
        /// Adds the channel data.
        /// </summary>
        /// <param name="key">The load description.</param>
        /// <param name="channelId">The channel identifier.</param>
        public void AddChannelData(string key, int channelId)
        {
            // A key is only created when a first channel is added, so every stored list holds at
            // least one channel id.
            if (this.TraceRecordChannelInfo.ContainsKey(key))
            {
                // Check whether channel id is already added to the trace record key.
                if (!(this.TraceRecordChannelInfo[key].Contains(channelId)))
                {
                    // The Contains check is a linear scan, so adding n channels under one key
                    // costs O(n²) in total.
                    this.TraceRecordChannelInfo[key].Add(channelId);
                }
            }
            else
            {
                // New trace record key
                this.TraceRecordChannelInfo[key] = new List<int> { channelId };
            }
        }

        /// <summary>
        /// Adds the channel data.
        /// </summary>
        /// <param name="key">The load description.</param>
        /// <param name="channelIds">The channel ids.</param>
        public void AddChannelData(string key, IEnumerable<int> channelIds)
        {
            foreach (var channelId in channelIds)
            {
                // Each channel goes through the single-channel overload, so duplicates inside
                // channelIds, or ones already stored, are kept once in first-seen order. An empty
                // sequence adds nothing and creates no key.
                this.AddChannelData(key, channelId);
            }
        }
    }
}
