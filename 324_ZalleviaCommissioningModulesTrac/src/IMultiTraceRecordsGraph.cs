/*
 * Declares a disposable, messenger-aware graph with a Guid identity and editable name, whose
 * channel groupings are added in batches per trace record id.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IMultiTraceRecordsGraph:IDisposable,INeedMessenger
    {
        Guid Id { get; }
        string Name { get; set; }
        IList<IMultiTraceRecordViewGraphChannels> GraphData { get; }
        void AddTraceRecordChannel(string traceRecordId, IEnumerable<int> traceRecordChannelIds);
        /// <summary>
        /// Removal takes a single channel id, while adding takes a sequence.
        /// </summary>
        void RemoveTraceRecordChannel(string traceRecordId, int traceRecordChannelId);
    }
}
