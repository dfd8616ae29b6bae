/*
 * Holds a named graph whose GraphData entries map trace record ids to lists of channel ids.
 * AddTraceRecordChannel puts channel ids for a trace record into the first entry that already
 * holds that id, or into a new entry. RemoveTraceRecordChannel takes them out again and drops keys
 * and entries that are left empty. Each change sends a message through the optional Messenger, and
 * disposing the graph clears every entry's map.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.Modules.Trace
{
	public class MultiTraceRecordsGraph : Common.ObservableBase, IMultiTraceRecordsGraph
	{
		public Guid Id { get; } = Guid.NewGuid();

		public MultiTraceRecordsGraph(IEnumerable<IMultiTraceRecordViewGraphChannels> graphData)
		{
			GraphData = graphData.ToList();
		}

		#region Properties

		public IMessenger Messenger { get; set; }

		public string Name { get; set; }

		public IList<IMultiTraceRecordViewGraphChannels> GraphData { get; }


		#endregion              

		#region Method 

		public void AddTraceRecordChannel(string traceRecordId, IEnumerable<int> traceRecordChannelIds)
		{
			// Only entries of the concrete MultiTraceRecordViewGraphChannel type are searched,
			// because AddChannelData is called on them.
			var multiTraceRecordViewGraphChannel = GraphData.OfType<MultiTraceRecordViewGraphChannel>().FirstOrDefault(c => c.TraceRecordChannelInfo.ContainsKey(traceRecordId));            

			foreach (var traceRecordChannelId in traceRecordChannelIds)
			{
				// The entry is created on the first id only; later ids in the same call go into
				// that new entry.
				if (multiTraceRecordViewGraphChannel == null)
				{
					multiTraceRecordViewGraphChannel = new MultiTraceRecordViewGraphChannel();
					multiTraceRecordViewGraphChannel.AddChannelData(traceRecordId, traceRecordChannelId);                 
					GraphData.Add(multiTraceRecordViewGraphChannel);
				}
				else
				{
					// Ids already listed for this trace record are skipped, so duplicates in the
					// input or from earlier calls are not added twice.
					if (!multiTraceRecordViewGraphChannel.TraceRecordChannelInfo.TryGetValue(traceRecordId, out var channelIds) || !channelIds.Contains(traceRecordChannelId))
						multiTraceRecordViewGraphChannel.AddChannelData(traceRecordId, traceRecordChannelId);                      
				}
			}

			// One message is sent per call, after all the ids, and it carries the entry that was
			// used.
			OnMultiTraceRecordCustomViewGraphAdded(multiTraceRecordViewGraphChannel);
		}

		public void RemoveTraceRecordChannel(string traceRecordId, int traceRecordChannelId)
		{
			// Example: if an entry maps "A" to [1, 2], removing 2 leaves [1]. Removing 1 next
			// drops key "A", and the entry itself leaves GraphData if no other key remains.
			var multiTraceRecordViewGraphChannel = GraphData.FirstOrDefault(c => c.TraceRecordChannelInfo.ContainsKey(traceRecordId));

			if (multiTraceRecordViewGraphChannel != null && multiTraceRecordViewGraphChannel.TraceRecordChannelInfo.TryGetValue(traceRecordId, out var channelIds))
			{
				// The id list is edited as a copy and then written back, not changed in place.
				var newChannelIds = channelIds.ToList();
				var removedChannelStatus = newChannelIds.Remove(traceRecordChannelId);

				// Nothing is sent when the channel id was not listed.
				if (removedChannelStatus)
				{
					if (newChannelIds.Any())
					{
						multiTraceRecordViewGraphChannel.TraceRecordChannelInfo[traceRecordId] = newChannelIds;
					}
					else
					{
						multiTraceRecordViewGraphChannel.TraceRecordChannelInfo.Remove(traceRecordId);

						if (!multiTraceRecordViewGraphChannel.TraceRecordChannelInfo.Any())
							GraphData.Remove(multiTraceRecordViewGraphChannel);
					}

					OnMultiTraceRecordCustomViewGraphRemoved(multiTraceRecordViewGraphChannel);
				}
			}
		}

		private void OnMultiTraceRecordCustomViewGraphAdded(IMultiTraceRecordViewGraphChannels multiTraceRecordsGraph)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewGraphChannelAdded, this, new DataMessageArgs<IMultiTraceRecordViewGraphChannels>(multiTraceRecordsGraph, LoggingLevel.Verbose, "New multi trace record custom view added"));
		}

		private void OnMultiTraceRecordCustomViewGraphRemoved(IMultiTraceRecordViewGraphChannels multiTraceRecordsGraph)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewGraphChannelRemoved, this, new DataMessageArgs<IMultiTraceRecordViewGraphChannels>(multiTraceRecordsGraph, LoggingLevel.Verbose, "New multi trace record custom view removed"));
		}

		#endregion

		#region IDisposable Support

		protected override void DisposeManaged()
		{
			base.DisposeManaged();

			// Clears each entry's map but keeps the entries in GraphData.
			foreach (var graph in GraphData)
				graph.TraceRecordChannelInfo.Clear();
		}

		#endregion
	}
}
