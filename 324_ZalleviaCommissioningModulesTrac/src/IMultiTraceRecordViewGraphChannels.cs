/*
 * Holds integer channel ids grouped under string keys; the AddChannelData overloads add one id or
 * several.
 */
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IMultiTraceRecordViewGraphChannels
    {
        IDictionary<string, IList<int>> TraceRecordChannelInfo { get;  }
        void AddChannelData(string key, int channelId);
        void AddChannelData(string key, IEnumerable<int> channelIds);
    }
}
