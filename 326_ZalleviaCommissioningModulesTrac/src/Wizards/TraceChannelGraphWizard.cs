/*
 * Lets the user choose channels of one trace record and adds them to a graph. The constructor
 * keeps every channel except the record's time channel and those the graph already holds under
 * this record's id. It puts them into a single channel list page, which has no selection items if
 * none remain. SearchBoxText filters channel visibility by name, and Apply sends the selected
 * channel ids to the graph keyed by the record's id string.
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
    /// The trace channel graph wizard.
    /// </summary>
    public class TraceChannelGraphWizard : BaseWizard
    {
        private readonly ITraceRecord _traceRecord;
        private readonly ITraceRecordGraph _traceRecordGraph;

        private string _searchBoxText;
        private readonly ObservableCollection<IWizardViewModel> _wizardViewModels = new ObservableCollection<IWizardViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelGraphWizard"/> class.
        /// </summary>
        /// <param name="traceRecord">
        /// The trace record.
        /// </param>
        /// <param name="traceRecordGraph">
        /// The trace record graph.
        /// </param>
        public TraceChannelGraphWizard(ITraceRecord traceRecord, ITraceRecordGraph traceRecordGraph)
        {
            // The fields are set before the query below because IsChannelAlreadyInAnyGraph reads
            // both of them.
            _traceRecord = traceRecord;
            _traceRecordGraph = traceRecordGraph;

            var channelSelectionItems = new List<TraceRecordChannelSelectionViewModel>();
            // ToList evaluates the filter immediately. traceRecord is dereferenced directly here,
            // so a null record throws even though GraphContainsChannel checks _traceRecord for
            // null.
            var availableChannels = traceRecord.TraceRecordChannels
                .Where(channel => channel.ChannelId != traceRecord.TimeChannelId && !IsChannelAlreadyInAnyGraph(channel))
                .Select(channel => new TraceRecordSelectedChannel(traceRecord, channel)).ToList();

            if (availableChannels.Any())
            {
                channelSelectionItems.Add(new TraceRecordChannelSelectionViewModel(traceRecord, availableChannels, traceRecordGraph));
            }

            // At most one selection item exists, so the sort leaves the list as it is.
            var channelListViewModel =
                new TraceRecordChannelListViewModel(channelSelectionItems.OrderBy(vm => vm, Comparer<TraceRecordChannelSelectionViewModel>.Create((a, b) => a.CompareTo(b))));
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
                // An unchanged value returns early, skipping the notification and the visibility
                // pass.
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
                            // A null, empty or whitespace-only search shows every channel again.
                            if (string.IsNullOrWhiteSpace(_searchBoxText))
                            {
                                avChannel.IsVisible = true;
                            }
                            else
                            {
                                // This is a case-insensitive substring match, so "temp" matches
                                // "MotorTemperature". A null channel name yields null, which
                                // compares as not >= 0 and hides the channel.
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
            // Only IsSelected is consulted, so selected channels currently hidden by the search
            // are still added.
            foreach (var vm in _wizardViewModels.OfType<TraceRecordChannelListViewModel>())
            {
                foreach (var c in vm.ChannelSelectionItems)
                {
                    // The query is lazy and is enumerated twice, once by Any() and once inside
                    // AddChannelToGraph.
                    var selectedChannels =
                        c.AvailableChannels.Where(s => s.IsSelected).Select(s => s.Channel);

                    // A null graph, or no selected channel, adds nothing.
                    if (_traceRecordGraph != null && selectedChannels.Any())
                    {
                        AddChannelToGraph(_traceRecordGraph, c.TraceRecord, selectedChannels);
                    }
                }
            }
        }

        private bool IsChannelAlreadyInAnyGraph(ITraceRecordChannel channel) => GraphContainsChannel(_traceRecordGraph, channel);

        /// <summary>
        /// Performs actions after the current wizard view model changes.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            //// not used
        }

        private bool GraphContainsChannel(ITraceRecordGraph graph, ITraceRecordChannel channel)
        {
            if (graph == null || channel == null || _traceRecord == null)
            {
                return false;
            }

            // The foreach returns on the first filtered item, so it works as an existence check. A
            // graph with no data entries yields false.
            foreach (var graphData in graph.GraphData)
            {
                // Only the entry keyed by this wizard's record id counts, provided the channel
                // belongs to this wizard's record.
                foreach (var _ in graphData.TraceRecordChannelInfo.Where(channelInfo =>
                                                                             _traceRecord != null &&
                                                                             channelInfo.Key == _traceRecord.Id.ToString() &&
                                                                             channelInfo.Value.Contains(channel.ChannelId) &&
                                                                             _traceRecord.TraceRecordChannels.Contains(channel)))
                {
                    return true;
                }
            }

            return false;
        }

        private static void AddChannelToGraph(ITraceRecordGraph graph, ITraceRecord traceRecord, IEnumerable<ITraceRecordChannel> channels)
        {
            // The record id string is the key GraphContainsChannel matches, so channels added here
            // are left out the next time this wizard is built for the same graph and record.
            graph.AddTraceRecordChannel(traceRecord.Id.ToString(), channels.Select(o => o.ChannelId));
        }
    }
}
