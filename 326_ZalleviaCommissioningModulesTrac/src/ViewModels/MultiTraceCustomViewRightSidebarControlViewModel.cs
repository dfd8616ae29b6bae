using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The channel sidebar of a multi trace custom view, as its single trace twin
    // TraceCustomViewRightSidebarControlViewModel: one group per trace record of the multi trace.

    /// <summary>
    /// View model of the sidebar from which channels of all records of a multi trace are dragged into the views.
    /// </summary>
    public class MultiTraceCustomViewRightSidebarControlViewModel : ITraceCustomViewRightSidebarControlViewModel
    {
        public MultiTraceCustomViewRightSidebarControlViewModel(IMultiTraceRecord multiTraceRecord)
        {
            var channelsViewModels = new List<MultiTraceCustomViewRightSidebarTraceViewModel>();
            foreach (var traceRecord in multiTraceRecord?.TraceRecords ?? Enumerable.Empty<ITraceRecord>())
            {
                // As for a single record, the time channel is the axis and is not offered.
                var traceRecordSelectedChannels = traceRecord.TraceRecordChannels
                                                             .Where(channel => channel.ChannelId != traceRecord.TimeChannelId)
                                                             .Select(channel => new TraceRecordSelectedChannel(traceRecord, channel))
                                                             .ToList();
                if (traceRecordSelectedChannels.Any())
                {
                    channelsViewModels.Add(new MultiTraceCustomViewRightSidebarTraceViewModel(this, traceRecord, traceRecordSelectedChannels));
                }
            }

            ChannelSelectionItems = new ObservableCollection<MultiTraceCustomViewRightSidebarTraceViewModel>(channelsViewModels);
        }

        public ObservableCollection<MultiTraceCustomViewRightSidebarTraceViewModel> ChannelSelectionItems { get; }

        public IEnumerable<object> SelectedChannels => ChannelSelectionItems.SelectMany(o => o.AvailableChannels)
                                                                            .Where(p => p.IsSelected)
                                                                            .ToList();
    }
}
