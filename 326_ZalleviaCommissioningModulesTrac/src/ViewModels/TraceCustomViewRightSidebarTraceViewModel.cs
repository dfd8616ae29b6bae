/*
 * Represents one trace record's channels as a draggable group in the custom-view sidebar. The
 * constructor labels every given channel with a header named after the record and a key equal to
 * the record's Id, copies them into AvailableChannels and subscribes to the record's
 * computed-channel events. Those handlers keep the list in step with the record: an added or
 * edited computed channel is appended if its ChannelId is not yet listed, and a removed one is
 * taken out. CompareTo sorts groups newest first by creation time, then by recording time, then by
 * Id text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Handlers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceCustomViewRightSidebarTraceViewModel : ITraceCustomViewRightSidebarTraceViewModel, IComparable
    {
        #region Constructor

        public TraceCustomViewRightSidebarTraceViewModel(ITraceCustomViewRightSidebarControlViewModel parent, ITraceRecord traceRecord, IList<TraceRecordSelectedChannel> availableChannels)
        {
            this.Parent = parent;
            this.TraceRecord = traceRecord;

            // Relabelling happens before the copy and changes the caller's channel objects
            // themselves, so the instances in the passed list carry the new header and key too.
            UpdateHeaderForAvailableChannels(traceRecord, availableChannels);

            // The collection copies the references, so later adds or removes on the caller's list
            // do not reach AvailableChannels.
            this.AvailableChannels = new ObservableCollection<TraceRecordSelectedChannel>(availableChannels);

            this.DragSource = new TraceCustomViewChannelDragSource();

            traceRecord.ComputedChannelAdded += this.TraceRecord_ComputedChannelAdded;
            traceRecord.ComputedChannelRemoved += this.TraceRecord_ComputedChannelRemoved;
            // Edits go to the add handler, so editing a channel that is already listed changes
            // nothing, and only an edited channel that is not yet listed gets appended.
            traceRecord.ComputedChannelEdited += this.TraceRecord_ComputedChannelAdded;
        }

        #endregion

        /// <inheritdoc />
        public ITraceCustomViewRightSidebarControlViewModel Parent { get; }

        /// <inheritdoc />
        public IDragSource DragSource { get; set; }

        /// <inheritdoc />
        public ITraceRecord TraceRecord { get; }

        /// <inheritdoc />
        public ObservableCollection<TraceRecordSelectedChannel> AvailableChannels { get; }

        /// <inheritdoc />
        public IEnumerable<TraceRecordSelectedChannel> SelectedChannels => this.AvailableChannels.Where(channel => channel.IsSelected);

        /// <summary>
        /// Compares the other group's values against this one's, which reverses the natural order.
        /// For example, if this record was created at 10:00 and the other at 11:00, the result is
        /// positive, so the later record sorts first. If the object is not of this type, 1 is
        /// returned and this group sorts after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            var traceRecordChannelSelectionViewModel = obj as TraceCustomViewRightSidebarTraceViewModel;
            if (traceRecordChannelSelectionViewModel == null)
            {
                return 1;
            }

            int creationDateTimeComparison = traceRecordChannelSelectionViewModel.TraceRecord.CreationDateTime.CompareTo(this.TraceRecord.CreationDateTime);
            if (creationDateTimeComparison != 0)
            {
                return creationDateTimeComparison;
            }

            // Only reached when both creation times are equal, and again the later recording time
            // sorts first.
            int recordingDateTimeComparison =
                traceRecordChannelSelectionViewModel.TraceRecord.RecordingDateTime.CompareTo(this.TraceRecord.RecordingDateTime);
            if (recordingDateTimeComparison != 0)
            {
                return recordingDateTimeComparison;
            }

            // The final tie-break compares the Ids as text by ordinal value in descending order,
            // so groups whose times are equal still get a stable order.
            var thisRecordIdString = this.TraceRecord.Id.ToString();
            return string.Compare(traceRecordChannelSelectionViewModel.TraceRecord.Id.ToString(), thisRecordIdString, StringComparison.Ordinal);
        }

        #region Private methods

        private static void UpdateHeaderForAvailableChannels(ITraceRecord traceRecord, IList<TraceRecordSelectedChannel> availableChannels)
        {
            if (!availableChannels.Any())
            {
                return;
            }

            foreach (TraceRecordSelectedChannel traceRecordSelectedChannel in availableChannels)
            {
                // Each channel gets its own header carrying the record's name with no child
                // headers, and its key is set to the record's Id, which groups all of them under
                // one record.
                traceRecordSelectedChannel.Header = new TextListGroupingControlHeader(traceRecord.Name, Array.Empty<IListGroupingControlHeader>());
                traceRecordSelectedChannel.ChannelKey = traceRecord.Id;
            }
        }

        /// <summary>
        /// Handler for the TraceRecord channel removed event
        /// </summary>
        private void TraceRecord_ComputedChannelRemoved(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
        {
            // The sender must be the concrete TraceRecord type with the same Id as this group's
            // record, so events from any other record are ignored.
            var computedTraceRecord = sender as TraceRecord;
            if (computedTraceRecord == null || computedTraceRecord.Id != this.TraceRecord.Id)
            {
                return;
            }

            var channelId = e.Data.ChannelId;
            // Matches on ChannelId, and only the first matching entry is removed.
            TraceRecordSelectedChannel existingChannel = this.AvailableChannels.FirstOrDefault(x => x.Channel.ChannelId == channelId);

            if (existingChannel == null)
            {
                return;
            }

            this.AvailableChannels.Remove(existingChannel);
        }

        /// <summary>
        /// Handler for the TraceRecord new channel computed event
        /// </summary>
        private void TraceRecord_ComputedChannelAdded(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
        {
            var computedTraceRecord = sender as TraceRecord;
            if (computedTraceRecord == null || computedTraceRecord.Id != this.TraceRecord.Id)
            {
                return;
            }

            var channelId = e.Data.ChannelId;
            ITraceRecordChannel computedChannel = e.Data;
            TraceRecordSelectedChannel existingChannel = this.AvailableChannels.FirstOrDefault(x => x.Channel.ChannelId == channelId);

            // Prevents duplicate entries: a channel whose ChannelId is already listed is not added
            // again.
            if (existingChannel != null || computedChannel == null)
            {
                return;
            }

            // Built from the sender, which the Id check above has tied to this group's record, and
            // labelled in the same way as the constructor labels channels so that it falls under
            // the same header.
            var traceRecordSelectedChannel = new TraceRecordSelectedChannel(computedTraceRecord, computedChannel);
            traceRecordSelectedChannel.Header =
                new TextListGroupingControlHeader(computedTraceRecord.Name, Array.Empty<IListGroupingControlHeader>());
            traceRecordSelectedChannel.ChannelKey = computedTraceRecord.Id;
            this.AvailableChannels.Add(traceRecordSelectedChannel);
        }
        #endregion
    }
}
