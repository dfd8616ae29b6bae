/*
 * Keeps the channel groupings shown on one trace graph in step with add and remove requests, and
 * reports each change through an optional messenger. AddTraceRecordChannel finds the entry already
 * holding a trace record id, or creates one and appends it to GraphData, then adds the channel ids
 * it lacks. RemoveTraceRecordChannel rewrites that entry's id list, drops the record key once it
 * is empty and drops the entry once it has no keys left. No message is sent while Messenger is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;

namespace Zallevia.Commissioning.Modules.Trace
{
    public class TraceRecordGraph : ObservableBase, ITraceRecordGraph
    {
        public Guid Id { get; } = Guid.NewGuid();

        public TraceRecordGraph(IEnumerable<ITraceRecordViewGraphChannels> graphData)
        {
            // The sequence is copied into a new list, so later adds and removes never touch the
            // caller's collection.
            GraphData = graphData.ToList();
        }

        public IMessenger Messenger { get; set; }

        public string Name { get; set; }

        public IList<ITraceRecordViewGraphChannels> GraphData { get; }

        public GraphType GraphType { get; set; }

        public void AddTraceRecordChannel(string traceRecordId, IEnumerable<int> traceRecordChannelIds)
        {
            // Only TraceRecordViewGraphChannel entries are searched here, while removal searches
            // every entry.
            var multiTraceRecordsGraph = GraphData.OfType<TraceRecordViewGraphChannel>().FirstOrDefault(c => c.TraceRecordChannelInfo.ContainsKey(traceRecordId));

            foreach (var channelId in traceRecordChannelIds)
            {
                // Only the first id can create an entry, because the new entry is reused on later
                // passes. For example, ids [3, 5] with no entry create one entry for 3 and then
                // add 5 to it.
                if (multiTraceRecordsGraph == null)
                {
                    multiTraceRecordsGraph = new TraceRecordViewGraphChannel();
                    multiTraceRecordsGraph.AddChannelData(traceRecordId, channelId);

                    GraphData.Add(multiTraceRecordsGraph);

                }
                else if (!(multiTraceRecordsGraph.TraceRecordChannelInfo.TryGetValue(traceRecordId, out var channelIds) && channelIds.Contains(channelId)))
                {
                    // Reached only when this channel id is not already listed under the record id.
                    multiTraceRecordsGraph.AddChannelData(traceRecordId, channelId);
                }
            }

            // With an empty id sequence and no matching entry, the message carries null.
            OnTraceRecordCustomViewGraphChannelAdded(multiTraceRecordsGraph);
        }

        public void RemoveTraceRecordChannel(string traceRecordId, int traceRecordChannelId)
        {
            var multiTraceRecordsGraph = GraphData.FirstOrDefault(c => c.TraceRecordChannelInfo.ContainsKey(traceRecordId));

            if (multiTraceRecordsGraph != null && multiTraceRecordsGraph.TraceRecordChannelInfo.TryGetValue(traceRecordId, out var channelIds))
            {
                // Edits a copy and stores it back, so the stored collection is replaced instead of
                // being changed in place.
                var traceRecordIdsList = channelIds.ToList();

                // An id that is not listed changes nothing and sends no message.
                if (traceRecordIdsList.Remove(traceRecordChannelId))
                {
                    if (traceRecordIdsList.Any())
                    {
                        multiTraceRecordsGraph.TraceRecordChannelInfo[traceRecordId] = traceRecordIdsList;
                    }
                    else
                    {
                        // For example, record "A" holding only [4]: removing 4 deletes key "A",
                        // and if no keys remain the entry also leaves GraphData.
                        multiTraceRecordsGraph.TraceRecordChannelInfo.Remove(traceRecordId);

                        if (!multiTraceRecordsGraph.TraceRecordChannelInfo.Any())
                        {
                            GraphData.Remove(multiTraceRecordsGraph);
                        }
                    }

                    // Builds a separate entry holding only the removed channel, sent together with
                    // the changed entry, which may already be detached.
                    var channels = new TraceRecordViewGraphChannel();
                    channels.AddChannelData(traceRecordId, new[] { traceRecordChannelId });

                    OnTraceRecordCustomViewGraphChannelRemoved(multiTraceRecordsGraph, channels);
                }
            }
        }

        private void OnTraceRecordCustomViewGraphChannelAdded(ITraceRecordViewGraphChannels multiTraceRecordsGraph)
        {
            Messenger?.Send(TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelAdded, this, new DataMessageArgs<ITraceRecordViewGraphChannels>(multiTraceRecordsGraph, LoggingLevel.Info, "Trace record custom view graph channel added"));
        }

        private void OnTraceRecordCustomViewGraphChannelRemoved(ITraceRecordViewGraphChannels original, ITraceRecordViewGraphChannels expected)
        {
            Messenger?.Send(TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelRemoved, this, new DataMessageArgs<(ITraceRecordViewGraphChannels changed, ITraceRecordViewGraphChannels expected)>((original, expected), LoggingLevel.Info, "Trace record custom view graph channel removed"));
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Entries stay in GraphData; only their channel maps are emptied.
            foreach (var traceRecordsViewGraph in GraphData)
            {
                traceRecordsViewGraph.TraceRecordChannelInfo.Clear();
            }
        }
    }
}
