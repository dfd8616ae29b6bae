/*
 * Builds the right-hand sidebar of the custom view from a single trace record. The constructor
 * wraps every channel except the record's time channel as a TraceRecordSelectedChannel and puts
 * them into at most one group view model, which relabels each channel. SelectedChannels then
 * flattens the channels of all groups and keeps only those whose IsSelected flag is set.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// View-Model for the custom view sidebar control.
    /// </summary>
    public class TraceCustomViewRightSidebarControlViewModel : ITraceCustomViewRightSidebarControlViewModel
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="traceRecord">Origin trace record for this control</param>
        public TraceCustomViewRightSidebarControlViewModel(ITraceRecord traceRecord)
        {
            var channelsViewModels = new List<TraceCustomViewRightSidebarTraceViewModel>();
            // The time channel is dropped by matching ChannelId against TimeChannelId, so a record
            // with channels A, B and time channel T yields two entries, A and B.
            List<TraceRecordSelectedChannel> traceRecordSelectedChannels = traceRecord.TraceRecordChannels
                .Where(channel => channel.ChannelId != traceRecord.TimeChannelId)
                .Select(channel => new TraceRecordSelectedChannel(traceRecord, channel))
                .ToList();

            // If the record has no channels besides the time channel, no group is created and
            // ChannelSelectionItems stays empty.
            if (traceRecordSelectedChannels.Any())
            {
                // Passes this as the parent, and the group's constructor writes a header and key
                // into each of these channel objects.
                channelsViewModels.Add(new TraceCustomViewRightSidebarTraceViewModel(this, traceRecord, traceRecordSelectedChannels));
            }

            // The collection instance is fixed here, while SelectedChannels re-reads it on each
            // access and returns a new list each time.
            this.ChannelSelectionItems = new ObservableCollection<TraceCustomViewRightSidebarTraceViewModel>(channelsViewModels);
        }
        #endregion

        #region Properties

        /// <inheritdoc />
        public ObservableCollection<TraceCustomViewRightSidebarTraceViewModel> ChannelSelectionItems { get; }

        /// <inheritdoc />
        public IEnumerable<object> SelectedChannels => ChannelSelectionItems.SelectMany(o => o.AvailableChannels)
            .Where(p => p.IsSelected)
            .ToList();

        #endregion

    }
}
