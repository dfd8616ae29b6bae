/*
 * A typed, named graph that refers to channels indirectly: GraphData entries map a trace record id
 * string to channel ids. Channels are added several at a time per record and removed one at a
 * time.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecordGraph : IDisposable, INeedMessenger
    {
        Guid Id { get; }

        string Name { get; set; }

        GraphType GraphType { get; set; }

        IList<ITraceRecordViewGraphChannels> GraphData { get; }

        void AddTraceRecordChannel(string traceRecordId, IEnumerable<int> traceRecordChannelIds);

        void RemoveTraceRecordChannel(string traceRecordId, int traceRecordChannelId);
    }
}
