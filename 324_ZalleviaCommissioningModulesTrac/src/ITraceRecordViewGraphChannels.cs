/*
 * Maps string keys to lists of channel ids; the overloads add one id or several under one key.
 */
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecordViewGraphChannels
    {
        IDictionary<string, IList<int>> TraceRecordChannelInfo { get; }

        void AddChannelData(string key, int channelId);

        void AddChannelData(string key, IEnumerable<int> channelIds);
    }
}
