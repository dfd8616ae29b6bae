/*
 * Groups the channels of one trace record for the channel list, optionally tied to a graph. The
 * constructor first gives every channel a header named after the record and a key equal to the
 * record's Id, then copies the channels into an observable collection. CompareTo sorts groups
 * newest first, comparing creation time, then recording time, then the Id text in descending
 * ordinal order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceRecordChannelSelectionViewModel : ViewModelBase, System.IComparable
    {
        #region Constructor

        /// <summary>
        /// The graph is optional and defaults to null when it is not supplied.
        /// </summary>
        public TraceRecordChannelSelectionViewModel(ITraceRecord traceRecord, IList<TraceRecordSelectedChannel> availableChannels,
            ITraceRecordGraph traceRecordsGraph = null)
        {
            this.TraceRecord = traceRecord;
            this.TraceRecordsGraph = traceRecordsGraph;

            // Runs before the copy and changes the passed channel objects themselves, so the
            // caller's instances are relabelled as well.
            UpdateHeaderForAvailableChannels(traceRecord, availableChannels);

            this.AvailableChannels = new ObservableCollection<TraceRecordSelectedChannel>(availableChannels);
        }

        #endregion

        #region Public properties

        public ITraceRecordGraph TraceRecordsGraph { get; }
        public ITraceRecord TraceRecord { get; }

        public ObservableCollection<TraceRecordSelectedChannel> AvailableChannels { get; }

        #endregion

        #region Methods

        /// <summary>
        /// The other group is compared against this one, so a record created at 11:00 sorts ahead
        /// of one created at 10:00. Recording time is compared only when the creation times are
        /// equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            var traceRecordChannelSelectionViewModel = obj as TraceRecordChannelSelectionViewModel;
            if (traceRecordChannelSelectionViewModel == null)
            {
                // Any object that is not a group of this type makes this group sort after it.
                return 1;
            }

            int creationDateTimeComparison = traceRecordChannelSelectionViewModel.TraceRecord.CreationDateTime.CompareTo(this.TraceRecord.CreationDateTime);
            if (creationDateTimeComparison != 0)
            {
                return creationDateTimeComparison;
            }

            int recordingDateTimeComparison =
                traceRecordChannelSelectionViewModel.TraceRecord.RecordingDateTime.CompareTo(this.TraceRecord.RecordingDateTime);
            if (recordingDateTimeComparison != 0)
            {
                return recordingDateTimeComparison;
            }

            var thisRecordIdString = this.TraceRecord.Id.ToString();
            // Ordinal comparison of the Id text gives a culture-independent final tie-break for
            // groups whose two times are both equal.
            return string.Compare(traceRecordChannelSelectionViewModel.TraceRecord.Id.ToString(), thisRecordIdString, System.StringComparison.Ordinal);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// If the list is empty, this returns without changes. Otherwise each channel gets a fresh
        /// header with the record's name and no child headers, and its key is set to the record's
        /// Id.
        /// </summary>
        private static void UpdateHeaderForAvailableChannels(ITraceRecord traceRecord, IList<TraceRecordSelectedChannel> availableChannels)
        {
            if (!availableChannels.Any())
            {
                return;
            }

            foreach (TraceRecordSelectedChannel traceRecordSelectedChannel in availableChannels)
            {
                traceRecordSelectedChannel.Header = new TextListGroupingControlHeader(traceRecord.Name, System.Array.Empty<IListGroupingControlHeader>());
                traceRecordSelectedChannel.ChannelKey = traceRecord.Id;
            }
        }

        #endregion
    }
}
