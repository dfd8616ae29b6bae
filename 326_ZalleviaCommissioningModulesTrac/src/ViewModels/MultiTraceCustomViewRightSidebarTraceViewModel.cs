/*
 * Shows one trace record in the right sidebar as a list of selectable channels grouped under the
 * record's name. The constructor stamps each supplied channel with a header holding that name and
 * with the record's Id as its key. It then copies the channels into an observable collection and
 * subscribes to the record's computed-channel events, so the list follows channels that are added,
 * edited or removed. Selected channels are read from the IsSelected flags whenever they are
 * enumerated. Instances sort by creation time, then recording time, then Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Handlers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class MultiTraceCustomViewRightSidebarTraceViewModel : ITraceCustomViewRightSidebarTraceViewModel, IComparable
    {
        public MultiTraceCustomViewRightSidebarTraceViewModel(ITraceCustomViewRightSidebarControlViewModel parent, ITraceRecord traceRecord, IList<TraceRecordSelectedChannel> availableChannels)
        {
            Parent = parent;
            TraceRecord = traceRecord;
            // Runs before the copy so every entry in the collection already carries the shared
            // header and the record's key.
            UpdateHeaderForAvailableChannels(traceRecord, availableChannels);
            AvailableChannels = new(availableChannels);
            DragSource = new TraceCustomViewChannelDragSource();

            traceRecord.ComputedChannelAdded += TraceRecord_ComputedChannelAdded;
            traceRecord.ComputedChannelRemoved += TraceRecord_ComputedChannelRemoved;
            // Edits reuse the add handler, so an edited channel is added only if no entry with its
            // ChannelId exists yet. An existing entry is left unchanged.
            traceRecord.ComputedChannelEdited += TraceRecord_ComputedChannelAdded;
        }

        public ITraceCustomViewRightSidebarControlViewModel Parent { get; }

        public IDragSource DragSource { get; set; }

        public ITraceRecord TraceRecord { get; }

        public System.Collections.ObjectModel.ObservableCollection<TraceRecordSelectedChannel> AvailableChannels { get; }

        public IEnumerable<TraceRecordSelectedChannel> SelectedChannels =>
            AvailableChannels.Where(channel => channel.IsSelected);

        /// <summary>
        /// The other object is compared against this one, which reverses the order. For example, if
        /// this record was created at 10:00 and the other at 09:00, the result is negative, so the
        /// newer record sorts first. Objects of any other type return 1. Ties fall back to an
        /// ordinal comparison of the Id text, also reversed.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is not MultiTraceCustomViewRightSidebarTraceViewModel that) return 1;

            var result1 = that.TraceRecord.CreationDateTime.CompareTo(TraceRecord.CreationDateTime);
            if (result1 != 0) return result1;

            var result2 = that.TraceRecord.RecordingDateTime.CompareTo(TraceRecord.RecordingDateTime);
            if (result2 != 0) return result2;
            
            return string.Compare(that.TraceRecord.Id.ToString(), TraceRecord.Id.ToString(), StringComparison.Ordinal);
        }

        private static void UpdateHeaderForAvailableChannels(ITraceRecord traceRecord,
            IList<TraceRecordSelectedChannel> availableChannels)
        {
            if (!availableChannels.Any())
            {
                return;
            }

            foreach (var channel in availableChannels)
            {
                channel.Header = new TextListGroupingControlHeader(traceRecord.Name);
                channel.ChannelKey = traceRecord.Id;
            }
        }

        private void TraceRecord_ComputedChannelRemoved(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
        {
            // Only events from a concrete TraceRecord whose Id matches this record are handled.
            if (sender is not TraceRecord traceRecord || traceRecord.Id != TraceRecord.Id) return;

            var channelId = e.Data.ChannelId;
            var availableChannel = AvailableChannels.FirstOrDefault(x => x.Channel.ChannelId == channelId);
            if (availableChannel != null)
            {
                AvailableChannels.Remove(availableChannel);
            }
        }

        private void TraceRecord_ComputedChannelAdded(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
        {
            if (sender is not TraceRecord traceRecord || traceRecord.Id != TraceRecord.Id) return;

            var channelId = e.Data.ChannelId;
            var channel = e.Data;
            // The ChannelId check stops repeated add or edit events from creating duplicate
            // entries.
            if (AvailableChannels.FirstOrDefault(x => x.Channel.ChannelId == channelId) == null && channel != null)
            {
                // New entries get the same header and key as the constructor assigns, so they
                // group with the original channels.
                var traceRecordSelectedChannel = new TraceRecordSelectedChannel(traceRecord, channel);
                traceRecordSelectedChannel.Header = new TextListGroupingControlHeader(traceRecord.Name);
                traceRecordSelectedChannel.ChannelKey = traceRecord.Id;
                AvailableChannels.Add(traceRecordSelectedChannel);
            }
        }
    }
}
