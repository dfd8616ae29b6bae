/*
 * Lets the user pick channels from every trace record of a multi-record and adds them to one
 * graph. For each record, the constructor collects the channels that are neither the record's time
 * channel nor already in the graph. Each record with at least one such channel gets a selection
 * view model, and these are sorted into a single channel list page. SearchBoxText shows or hides
 * those channels by name. Apply sends the selected channels to the graph under the record's id
 * string, which is the same key GraphContainsChannel reads back.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Common.UI.WPF.PopupWizard;
    using Common.UI.WPF.PopupWizard.Interfaces;
    using Trace.Interfaces;
    using ViewModels;

    /// <summary>
    /// The multi trace channel graph wizard.
    /// </summary>
    public class MultiTraceChannelGraphWizard : BaseWizard
    {
        private readonly IMultiTraceRecord _multiTraceRecord;
        private readonly ITraceRecordGraph _multiTraceRecordGraph;

        private string _searchBoxText;
        private readonly ObservableCollection<IWizardViewModel> _wizardViewModels = new ObservableCollection<IWizardViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiTraceChannelGraphWizard"/> class.
        /// </summary>
        /// <param name="multiTraceRecord">
        /// The Record.
        /// </param>
        /// <param name="multiTraceRecordGraph">
        /// The Graph.
        /// </param>
        public MultiTraceChannelGraphWizard(IMultiTraceRecord multiTraceRecord, ITraceRecordGraph multiTraceRecordGraph)
        {
            // Both fields must be set before the channel query below, because
            // IsChannelAlreadyInAnyGraph reads them through GraphContainsChannel.
            _multiTraceRecord = multiTraceRecord;
            _multiTraceRecordGraph = multiTraceRecordGraph;

            var channelSelectionItems = new List<TraceRecordChannelSelectionViewModel>();
            foreach (var traceRecord in _multiTraceRecord.TraceRecords)
            {
                // ToList runs the filter once, here. A record whose channels are all its time
                // channel or already graphed yields an empty list and gets no selection item.
                var availableChannels = traceRecord.TraceRecordChannels
                    .Where(channel => channel.ChannelId != traceRecord.TimeChannelId && !IsChannelAlreadyInAnyGraph(channel))
                    .Select(channel => new TraceRecordSelectedChannel(traceRecord, channel)).ToList();

                if (availableChannels.Any())
                {
                    channelSelectionItems.Add(
                        new TraceRecordChannelSelectionViewModel(traceRecord, availableChannels, multiTraceRecordGraph));
                }
            }

            // Order follows each view model's own CompareTo, not the order of TraceRecords. With
            // records A and B both offering channels, their place on the page comes from that
            // comparison.
            var channelListViewModel = new TraceRecordChannelListViewModel(channelSelectionItems.OrderBy(vm => vm, Comparer<TraceRecordChannelSelectionViewModel>.Create((a, b) => a.CompareTo(b))));
            _wizardViewModels.Add(channelListViewModel);

            WizardViewModels = _wizardViewModels;
        }

        /// <summary>
        /// Gets or sets the searchBoxText
        /// </summary>
        public string SearchBoxText
        {
            get => _searchBoxText;
            set
            {
                // An unchanged value returns early, skipping both the change notification and the
                // visibility pass.
                if (_searchBoxText == value)
                {
                    return;
                }

                _searchBoxText = value;
                OnPropertyChanged(nameof(SearchBoxText));

                foreach (var vm in _wizardViewModels.OfType<TraceRecordChannelListViewModel>())
                {
                    foreach (var c in vm.ChannelSelectionItems)
                    {
                        foreach (var avChannel in c.AvailableChannels)
                        {
                            // A null, empty or whitespace-only search makes every channel visible
                            // again.
                            if (string.IsNullOrWhiteSpace(_searchBoxText))
                            {
                                avChannel.IsVisible = true;
                            }
                            else
                            {
                                // This is a case-insensitive substring match, so "pos" matches
                                // "Position". A channel with a null name gives null, which is not
                                // >= 0, so it is hidden.
                                avChannel.IsVisible = avChannel.Channel.Name?.IndexOf(_searchBoxText, System.StringComparison.OrdinalIgnoreCase) >= 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the wizard data to the module.
        /// </summary>
        protected override void Apply()
        {
            // Only IsSelected is read, so a channel hidden by the search box but still selected is
            // added as well.
            foreach (var vm in _wizardViewModels.OfType<TraceRecordChannelListViewModel>())
            {
                foreach (var c in vm.ChannelSelectionItems)
                {
                    // The query is lazy: Any() and AddChannelToGraph each enumerate it, giving one
                    // graph call per record that has a selection.
                    var selectedChannels =
                        c.AvailableChannels.Where(s => s.IsSelected).Select(s => s.Channel);

                    // A null graph makes Apply add nothing.
                    if (_multiTraceRecordGraph != null && selectedChannels.Any())
                    {
                        AddChannelToGraph(_multiTraceRecordGraph, c.TraceRecord, selectedChannels);
                    }
                }
            }
        }

        private bool IsChannelAlreadyInAnyGraph(ITraceRecordChannel channel) => GraphContainsChannel(_multiTraceRecordGraph, channel);

        /// <summary>
        /// Performs actions after the current wizard view model changes.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            //// not used
        }

        /// <summary>
        /// Walks every graph data entry and every record-id key inside it, returning true on the
        /// first match. For example, a channel of record A whose id is also listed under record B's
        /// key finds record B. B's channel list lacks that channel object, so that entry does not
        /// count.
        /// </summary>
        private bool GraphContainsChannel(ITraceRecordGraph graph, ITraceRecordChannel channel)
        {
            if (graph == null || channel == null)
            {
                return false;
            }

            foreach (var graphData in graph.GraphData)
            {
                foreach (var channelInfo in graphData.TraceRecordChannelInfo)
                {
                    // Keys are compared with Id.ToString(), the same string AddChannelToGraph
                    // stores. A key naming no record in the multi-record finds null and is
                    // skipped.
                    var traceRecord = _multiTraceRecord.TraceRecords.FirstOrDefault(o =>
                        o.Id.ToString() == channelInfo.Key);
                    if (traceRecord != null && channelInfo.Value.Contains(channel.ChannelId) &&
                        traceRecord.TraceRecordChannels.Contains(channel))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static void AddChannelToGraph(ITraceRecordGraph graph, ITraceRecord traceRecord,
            IEnumerable<ITraceRecordChannel> channels)
        {
            graph.AddTraceRecordChannel(traceRecord.Id.ToString(),
                channels.Select(o => o.ChannelId));
        }
    }
}
