/*
 * Shows one graph of a multi-trace record as a single chart that mixes channels from several
 * recordings. The constructor builds a view recording from the first recording's trigger and wraps
 * it in a TraceRecordViewModel. It then fills the chart from the graph's stored channel groups or,
 * when there are none, with the first recording's time channel. Each channel that is added is
 * placed in a per-recording entry, in the view recording and in a content item. Each add or remove
 * ends in RefreshTraceRecordChannel, which copies the content items into
 * AllTraceRecordChannelViewModels and redraws. Messenger messages drive later adds, removes and
 * recording renames, and computed-channel events from the source recordings update every graph of
 * every view. Initialize must run before any channel is added, because the add paths write through
 * TraceRecordViewModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Handlers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using GongSolutions.Wpf.DragDrop;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

/// <summary>
/// The viewmodel for a graph with all traces rendered in the graph.
/// </summary>
public class MultiTraceRecordGraphViewModel : ViewModelBase, ITraceRecordGraphViewModel, INeedMessenger
{
    /// <summary>
    /// Source of all recordings; its first recording supplies the view trigger, the time channel
    /// and the fallback x-axis channel.
    /// </summary>
    private readonly IMultiTraceRecord _multiTraceRecord;
    /// <summary>
    /// Taken around adds and removes on TraceRecordChannelInfo and AllTraceRecordChannelViewModels;
    /// the lookups and enumerations of those collections run outside it.
    /// </summary>
    private readonly object _traceResultsLock = new();
    /// <summary>
    /// Handed to the inner TraceRecordViewModel and also invoked on it right after it is built.
    /// </summary>
    private readonly Action<object> _resolveNeeds;
    private readonly ITraceRecordSerializerBase _traceRecordSerializer;
    /// <summary>
    /// Flat list of header items for the channel list, kept in step both by
    /// RefreshTraceRecordChannel and by the CollectionChanged handler on the inner content items.
    /// </summary>
    private ObservableCollection<IsHeaderContentMarker> _allTraceRecordChannelViewModels;

    private IMessenger _messenger;
    
    private MultiTraceChannelGraphWizard _multiTraceChannelGraphWizard;

    private TraceRecordViewModel _traceRecordViewModel;

    /// <summary>
    /// an multi graph view model for the Common Graph.
    /// </summary>
    /// <param name="multiTraceRecord"></param>
    /// <param name="multiTraceRecordGraph"></param>
    /// <param name="traceRecordSerializer"></param>
    /// <param name="resolveNeeds"></param>
    public MultiTraceRecordGraphViewModel(IMultiTraceRecord multiTraceRecord, ITraceRecordGraph multiTraceRecordGraph,
        ITraceRecordSerializerBase traceRecordSerializer, Action<object> resolveNeeds)
    {
        TraceRecordGraph = multiTraceRecordGraph;
        _traceRecordSerializer = traceRecordSerializer;
        _multiTraceRecord = multiTraceRecord;
        _resolveNeeds = resolveNeeds;
        AllTraceRecordChannelViewModels = [];
        TraceRecordChannelInfo = [];
        // Fields and collections are set first because Initialize reads the record, serializer and
        // callback, and the channel paths below write into both collections. With no recordings,
        // Initialize leaves TraceRecordViewModel null, and both branches then add nothing because
        // every lookup into the record comes back empty.
        Initialize();

        // An empty graph starts with just the first recording's time channel, marked as x-axis, so
        // the chart still has something to plot against.
        if (TraceRecordGraph.GraphData.Any())
        {
            foreach (var multiTraceRecordGraphGraphDatum in TraceRecordGraph.GraphData)
            {
                AddChannel(multiTraceRecordGraphGraphDatum);
            }
        }
        else
        {
            AddTimeChannel();
        }

        // Only the computed-channel handlers use this list, and they run after construction.
        LastEditedGraph = [];
    }

    /// <summary>
    /// The name of the view of the common viewmodel.
    /// </summary>
    public string Name
    {
        get => TraceRecordGraph.Name;
        set
        {
            TraceRecordGraph.Name = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The type of the selected graph in the graph.
    /// </summary>
    public Trace.Interfaces.Enumerations.GraphType SelectedGraphType
    {
        get => TraceRecordGraph.GraphType;
        set
        {
            // Setting the same type again returns here, so no redraw or notification happens.
            if (value == TraceRecordGraph.GraphType) return;
            TraceRecordGraph.GraphType = value;
            // The model is updated before the redraw, because the refresh reads SelectedGraphType
            // back from the model.
            OnGraphTypeChanged();
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsBoxPlotSelected));
        }
    }

    /// <summary>
    /// called when the graph should be removed; returns true if it was removed
    /// </summary>
    public Func<ITraceRecordGraph, Task<bool>> Removed { get; set; }

    /// <summary>
    /// the drophandler for the signals
    /// </summary>
    public IDropTarget DropHandler { get; private set; }

    /// <summary>
    /// the draghandler for the channels
    /// </summary>
    public IDragSource DragHandler { get; private set; }

    /// <summary>
    /// the viewmodel for the traceRecord.
    /// </summary>
    public TraceRecordViewModel TraceRecordViewModel
    {
        get => _traceRecordViewModel;
        set
        {
            _traceRecordViewModel = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// the channels to add to the tracerecordviewmodel
    /// </summary>
    public ObservableCollection<TraceRecordViewGraphChannelViewModel> TraceRecordChannelInfo { get; }
    

    /// <summary>
    /// The wizard to add channels to the multi trace graph
    /// </summary>
    public MultiTraceChannelGraphWizard MultiTraceChannelGraphWizard
    {
        get => _multiTraceChannelGraphWizard;
        set
        {
            _multiTraceChannelGraphWizard = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Graphs that lost a computed channel in the last removal event, so that the next edit event
    /// can put the edited channel back into the same graphs; emptied after each edit.
    /// </summary>
    private IList<ITraceRecordGraph> LastEditedGraph { get; set; }

    /// <summary>
    /// true if the selected graph type is a box graph
    /// </summary>
    public bool IsBoxPlotSelected => SelectedGraphType == Trace.Interfaces.Enumerations.GraphType.BoxPlot;

    /// <summary>
    /// the messenger for this viewmodel.
    /// </summary>
    public IMessenger Messenger
    {
        get => _messenger;
        set
        {
            // Handlers are taken off the old messenger before the new one is stored, so they are
            // attached to only one messenger at a time; both calls accept null, so assigning null
            // only deregisters.
            DeregisterMessenger(_messenger);
            _messenger = value;
            RegisterMessenger(_messenger);
        }
    }

    /// <summary>
    /// The trace record graph for the multigraph.
    /// </summary>
    public ITraceRecordGraph TraceRecordGraph { get; }

    /// <summary>
    /// All channels for the graph.
    /// </summary>
    public ObservableCollection<IsHeaderContentMarker> AllTraceRecordChannelViewModels
    {
        get => _allTraceRecordChannelViewModels;
        set
        {
            _allTraceRecordChannelViewModels = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Every channel whose recording name equals the old name takes the new name.
    /// </summary>
    private void OnTraceRecordNameUpdated(object arg1, DataMessageArgs<(string, string)> arg2)
    {
        // Item1 carries the old recording name and Item2 the new one.
        var oldName = arg2.Data.Item1;
        var newName = arg2.Data.Item2;

        // Find and update channels that carry the old TraceRecord name
        foreach (var viewModel in AllTraceRecordChannelViewModels)
        {
            // Only channel view models are renamed; other header items are skipped. Blank names
            // never match, so a message whose old name is blank renames nothing.
            if (viewModel is TraceRecordChannelViewModel channelViewModel &&
                !string.IsNullOrWhiteSpace(channelViewModel.TraceRecordName) &&
                channelViewModel.TraceRecordName == oldName)
            {
                channelViewModel.TraceRecordName = newName;
            }
        }
    }

    private void Initialize()
    {
        // Only the first recording shapes the view; with no recordings the method returns and
        // DropHandler, DragHandler and TraceRecordViewModel stay null.
        var selectedTraceRecordInfo = _multiTraceRecord.TraceRecords.FirstOrDefault();
        if (selectedTraceRecordInfo is null) return;
        var traceRecord = CreateViewTraceRecord(selectedTraceRecordInfo);
        // The drop handler is built over the view recording and this graph's model, and the same
        // instance is passed into the inner view model.
        DropHandler = new CustomViewSignalDropHandler(traceRecord, TraceRecordGraph);
        DragHandler = new TraceCustomViewChannelDragSource();
        var traceRecordViewModel = new TraceRecordViewModel(traceRecord, _resolveNeeds, _traceRecordSerializer,
            false, DropHandler);
        // The callback runs on the inner view model before any event is wired to it.
        _resolveNeeds(traceRecordViewModel);
        traceRecordViewModel.Removed += InvokeRemove;
        // An add-channel request from the chart opens a fresh wizard, and chart-type changes come
        // back through OnChartTypeChanged so the graph model records the new type.
        traceRecordViewModel.AddChannelEvent += OnInitMultiTraceChannelGraphWizard;
        traceRecordViewModel.ChangeChartTypeEvent += OnChartTypeChanged;
        // Content items added or removed anywhere in the inner view model reach
        // AllTraceRecordChannelViewModels through this handler, not only those created by this
        // class.
        traceRecordViewModel.ContentViewModels.CollectionChanged += ContentItemsOnCollectionChanged;
        traceRecordViewModel.IsCustomViewTraceRecord = true;

        // The chart is forced to zoom to all data extents; the mode is written only when it
        // differs.
        if (traceRecordViewModel.ViewportManager is { } viewportManager && viewportManager.ZoomMode != ZoomMode.ExtentsAll)
            viewportManager.ZoomMode = ZoomMode.ExtentsAll;

        // Assigned last, so the property-changed notification reports an inner view model that is
        // already fully wired.
        TraceRecordViewModel = traceRecordViewModel;
    }

    /// <summary>
    /// Unknown graph types fall back to XyPlot. The property setter returns early when the type is
    /// unchanged, so the notification and the time-context update are repeated here to keep them in
    /// step.
    /// </summary>
    private void OnChartTypeChanged(Trace.Interfaces.Enumerations.GraphType graphType)
    {
        switch (graphType)
        {
            case Trace.Interfaces.Enumerations.GraphType.XyPlot:
                SelectedGraphType = Trace.Interfaces.Enumerations.GraphType.XyPlot;
                break;
            case Trace.Interfaces.Enumerations.GraphType.BoxPlot:
                SelectedGraphType = Trace.Interfaces.Enumerations.GraphType.BoxPlot;
                break;
            case Trace.Interfaces.Enumerations.GraphType.Histogram:
                SelectedGraphType = Trace.Interfaces.Enumerations.GraphType.Histogram;
                break;
            default:
                SelectedGraphType = Trace.Interfaces.Enumerations.GraphType.XyPlot;
                break;
        }
        OnPropertyChanged(nameof(IsBoxPlotSelected));
        // Time context is disabled only for BoxPlot; for example, Histogram passes false and
        // re-enables it.
        TraceRecordViewModel?.ApplyTimeContextDisabled(IsBoxPlotSelected);
    }

    private TraceRecord CreateViewTraceRecord(ITraceRecord selectedTraceRecordInfo)
    {
        // A data trigger is rebuilt from its parts with a cloned threshold; any other trigger type
        // is passed on as the same instance.
        ITraceRecordTrigger trigger = selectedTraceRecordInfo.TraceRecordTrigger;
        if (trigger is TraceRecordDataTrigger dataTrigger)
        {
            var address = dataTrigger.Address;
            // If the threshold is not ICloneable, or its clone is not an IDataValue, the rebuilt
            // trigger gets a null threshold.
            var clonedThreshold = (dataTrigger.Threshold as ICloneable)?.Clone() as IDataValue;
            trigger = new TraceRecordDataTrigger(
                ((TraceRecordTrigger)dataTrigger).TriggerEvent,
                ((TraceRecordTrigger)dataTrigger).PreTriggerTime,
                ((TraceRecordTrigger)dataTrigger).ColorRgb,
                ((TraceRecordTrigger)dataTrigger).IsVisible, address, clonedThreshold);
        }

        // The view recording takes the graph's name at this moment and starts with no channels;
        // AddChannel and AddTimeChannel fill it later.
        return new TraceRecord(Name, "multi trace record view", "View Order Code", "View Part Number", DateTime.Now,
            [], int.MinValue, trigger, null, [], null);
    }

    /// <summary>
    /// Each key of the group's map is a recording id as a string, and each value is the list of
    /// channel ids from that recording. For example, key A with [3, 5], when the entry for A
    /// already holds 3, clones only channel 5. After each key, the method makes sure some entry
    /// holds the first recording's time channel.
    /// </summary>
    private void AddChannel(ITraceRecordViewGraphChannels channel)
    {
        foreach (var traceRecordChannels in channel.TraceRecordChannelInfo)
        {
            // look for traceRecord in channel 
            var traceRecordViewGraphChannel =
                TraceRecordChannelInfo.FirstOrDefault(o => o.TraceRecord?.Id.ToString() == traceRecordChannels.Key);
            if (traceRecordViewGraphChannel is null)
            {
                var selectedTraceRecordInfo =
                    _multiTraceRecord.TraceRecords.FirstOrDefault(o => o.Id.ToString() == traceRecordChannels.Key);
                if (selectedTraceRecordInfo is not null)
                {
                    // The computed-channel events are subscribed once per recording, when its
                    // entry is first created; RemoveChannel and InvokeRemove unsubscribe them.
                    selectedTraceRecordInfo.ComputedChannelRemoved += TraceRecord_ComputedChannelRemoved;
                    selectedTraceRecordInfo.ComputedChannelEdited += TraceRecord_ComputedChannelEdited;
                    traceRecordViewGraphChannel = new TraceRecordViewGraphChannelViewModel
                    {
                        TraceRecord = selectedTraceRecordInfo,
                        TraceRecordChannels = []
                    };
                }

                // A key with no matching recording is skipped entirely, including the time-channel
                // check further down.
                if (traceRecordViewGraphChannel is null) continue;
                lock (_traceResultsLock)
                {
                    TraceRecordChannelInfo.Add(traceRecordViewGraphChannel);
                }
            }


            foreach (var channelId in traceRecordChannels.Value)
            {
                // A channel id this entry already holds is not added again, so repeated messages
                // for the same group add nothing new.
                if (traceRecordViewGraphChannel.TraceRecordChannels.Any(o => o.ChannelId == channelId)) continue;
                var newTraceRecordChannel =
                    traceRecordViewGraphChannel.TraceRecord?.TraceRecordChannels.FirstOrDefault(c =>
                            c.ChannelId == channelId)
                        ?.Clone() as ITraceRecordChannel;
                if (newTraceRecordChannel is not null)
                {
                    // Each added channel starts visible, off the primary axis, with no axis group,
                    // not combined and not the x-axis, whatever flags it had in its source
                    // recording.
                    newTraceRecordChannel.IsPrimaryAxis = false;
                    newTraceRecordChannel.AxisGroupId = null;
                    newTraceRecordChannel.IsCombined = false;
                    newTraceRecordChannel.IsXAxis = false;
                    newTraceRecordChannel.IsVisible = true;
                    traceRecordViewGraphChannel.TraceRecordChannels.Add(newTraceRecordChannel);
                    // The channel is now held in three places: the per-recording entry, the view
                    // recording and a content item from the inner view model.
                    // RemoveChannelFromViewModel undoes all three.
                    TraceRecordViewModel.TraceRecord.AddTraceRecordChannel(newTraceRecordChannel);
                    TraceRecordChannelViewModel newViewModel =
                        TraceRecordViewModel.CreateNewChannelContent(newTraceRecordChannel);
                    // Only channels added in this loop get the delete handler; time channels added
                    // below or by AddTimeChannel do not.
                    newViewModel.DeleteRequested += OnChannelDeleteRequested;
                    newViewModel.TraceRecordName = traceRecordViewGraphChannel.TraceRecord.Name;
                }
            }

            // The time-channel check matches by channel id across every entry. For example, if the
            // first recording's time channel has id 0 and channel 0 of another recording is
            // already held, no time channel is added.
            var firstTraceRecord = _multiTraceRecord.TraceRecords.FirstOrDefault();

            if (firstTraceRecord is not null)
            {
                if (!TraceRecordChannelInfo
                    .SelectMany(o => o.TraceRecordChannels)
                    .Any(c => c.ChannelId == firstTraceRecord.TimeChannelId))
                {
                    var timeChannel = firstTraceRecord.TraceRecordChannels.FirstOrDefault(o => o.ChannelId ==
                        firstTraceRecord.TimeChannelId);
                    if (timeChannel is not null)
                    {
                        // The time channel is added as is, without the flag resets, to the entry
                        // of the recording handled in this pass, which may not be the first
                        // recording.
                        traceRecordViewGraphChannel.TraceRecordChannels.Add(timeChannel);
                        TraceRecordViewModel.TraceRecord.AddTraceRecordChannel(timeChannel);
                        TraceRecordChannelViewModel newChannelContent =
                            TraceRecordViewModel.CreateNewChannelContent(timeChannel);
                        newChannelContent.TraceRecordName = firstTraceRecord.Name;
                    }
                }
            }
        }

        // The chart is refreshed once, after every key of the group has been handled.
        RefreshTraceRecordChannel();
    }

    private void OnChannelDeleteRequested(object sender, EventArgs e)
    {
        if (sender is not TraceRecordChannelViewModel channelViewModel) return;

        // Before a deleted x-axis channel goes, the x-axis role passes to a content item with the
        // first recording's time channel id that is not already the x-axis; if there is no such
        // item, the axis is left unchanged.
        if (channelViewModel.IsXAxis)
        {
            var timeChannelId = _multiTraceRecord?.TraceRecords.FirstOrDefault()?.TimeChannelId;
            var newXChannel = TraceRecordViewModel?.ContentViewModels
                ?.OfType<TraceRecordChannelViewModel>()
                .FirstOrDefault(vm => vm.TraceRecordChannel.ChannelId == timeChannelId && !vm.IsXAxis);

            if (newXChannel != null)
            {
                newXChannel.IsXAxis = true;
                channelViewModel.IsXAxis = false;

                VisualizationHelper.SetAsXAxis(newXChannel, channelViewModel, TraceRecordViewModel);

                TraceRecordViewModel?.RefreshChart(SelectedGraphType);
            }
        }

        var channelId = channelViewModel.ChannelId;
    
        // The channel id is matched within the recording that owns this channel, so a shared
        // channel id in another recording is not touched.
        var recordKey = TraceRecordChannelInfo
            .FirstOrDefault(o => o.TraceRecordChannels.Contains(channelViewModel.TraceRecordChannel))
            ?.TraceRecord?.Id.ToString();
        // When the deleted channel is in no entry, recordKey is null, and the first graph data
        // group that holds the channel id under any recording is used.
        var traceRecordViewGraphChannels = TraceRecordGraph.GraphData.FirstOrDefault(o =>
            o.TraceRecordChannelInfo.Any(kvp =>
                (recordKey is null || kvp.Key == recordKey) && kvp.Value.Contains(channelId)));

        if (traceRecordViewGraphChannels != null)
        {
            // The key is looked up again inside the chosen group with the same test, and that
            // recording key is what the model removal receives.
            var recordName = traceRecordViewGraphChannels.TraceRecordChannelInfo
                .FirstOrDefault(kvp =>
                    (recordKey is null || kvp.Key == recordKey) && kvp.Value.Contains(channelId)).Key;

            TraceRecordGraph.RemoveTraceRecordChannel(recordName, channelId);
        }
    }


    private void TraceRecord_ComputedChannelRemoved(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
    {
        // The removal reaches every graph in every view of the multi record that has an entry for
        // this recording, not only this view model's graph.
        if (sender is not TraceRecord record) return;

        var recordId = record.Id.ToString();

        // The collections are copied with ToList so that RemoveTraceRecordChannel can change them
        // while the loops run.
        foreach (var view in _multiTraceRecord.Views.ToList())
        {
            foreach (var graph in view.Graphs.ToList())
            {
                foreach (var graphData in graph.GraphData.ToList())
                {
                    if (graphData.TraceRecordChannelInfo.ContainsKey(recordId))
                    {
                        // A graph is recorded once for each matching group, so it can appear more
                        // than once and then gets the edited channel added once per appearance.
                        LastEditedGraph.Add(graph);
                        graph.RemoveTraceRecordChannel(recordId, e.Data.ChannelId);
                    }
                }
            }
        }
    }

    private void TraceRecord_ComputedChannelEdited(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
    {
        if (sender is not TraceRecord record) return;

        // A null payload is ignored. The edit re-adds the channel only to the graphs kept by the
        // last removal, so an edit with no removal before it adds nothing.
        if (e.Data == null) return;
        var recordId = record.Id.ToString();
        if (LastEditedGraph != null)
        {
            foreach (var graph in LastEditedGraph)
            {
                graph.AddTraceRecordChannel(recordId, [e.Data.ChannelId]);
            }

            LastEditedGraph.Clear();
        }
    }

    /// <summary>
    /// Unlike AddChannel, the time channel is cloned and marked as x-axis, and the new entry does
    /// not subscribe to computed-channel events. When no time channel is found, the method returns
    /// before refreshing.
    /// </summary>
    private void AddTimeChannel()
    {
        var firstTraceRecord = _multiTraceRecord.TraceRecords.FirstOrDefault();
        var timeChannel = firstTraceRecord?.TraceRecordChannels
            .FirstOrDefault(o => o.ChannelId == firstTraceRecord.TimeChannelId);

        if (timeChannel == null) return;
        if (timeChannel.Clone() is ITraceRecordChannel newTimeChannel)
        {
            newTimeChannel.IsXAxis = true;
            var traceRecordChannelViewModel = new TraceRecordViewGraphChannelViewModel
            {
                TraceRecord = firstTraceRecord,
                TraceRecordChannels = [newTimeChannel]
            };
            lock (_traceResultsLock)
            {
                TraceRecordChannelInfo.Add(traceRecordChannelViewModel);
            }

            TraceRecordViewModel.TraceRecord.AddTraceRecordChannel(newTimeChannel);
            var timeChannelViewModel =
                TraceRecordViewModel.CreateNewChannelContent(newTimeChannel);
            timeChannelViewModel.TraceRecordName = traceRecordChannelViewModel.TraceRecord.Name;
        }

        RefreshTraceRecordChannel();
    }

    /// <summary>
    /// Each channel id is removed from the entry for its recording. An entry left with no channels
    /// is dropped. The computed-channel events are unsubscribed when the entry is dropped.
    /// </summary>
    private void RemoveChannel(ITraceRecordViewGraphChannels channelGroup)
    {
        foreach (var traceRecordChannelInfo in channelGroup.TraceRecordChannelInfo)
        {
            // Entries are matched by the recording id string, the same key form that AddChannel
            // uses.
            var channelViewModel =
                TraceRecordChannelInfo.FirstOrDefault(vm => vm.TraceRecord.Id.ToString() == traceRecordChannelInfo.Key);

            if (channelViewModel is not null)
            {
                foreach (var channelId in traceRecordChannelInfo.Value)
                {
                    RemoveChannelFromViewModel(channelViewModel, channelId);
                }

                if (!channelViewModel.TraceRecordChannels.Any())
                {
                    lock (_traceResultsLock)
                    {
                        TraceRecordChannelInfo.Remove(channelViewModel);
                    }
                }

                if (!channelViewModel.TraceRecordChannels.Any())
                {
                    channelViewModel.TraceRecord.ComputedChannelRemoved -= TraceRecord_ComputedChannelRemoved;
                    channelViewModel.TraceRecord.ComputedChannelEdited -= TraceRecord_ComputedChannelEdited;
                }
            }
        }

        RefreshTraceRecordChannel();
    }

    private void RemoveChannelFromViewModel(TraceRecordViewGraphChannelViewModel traceRecordViewGraphChannel,
        int channelId)
    {
        // The channel is removed from the entry and from the view recording by reference; the
        // content item is then found by id and name.
        var channelToRemove = traceRecordViewGraphChannel.TraceRecordChannels.FirstOrDefault(channel =>
            channel.ChannelId == channelId);
        if (channelToRemove != null)
        {
            traceRecordViewGraphChannel.TraceRecordChannels.Remove(channelToRemove);
            TraceRecordViewModel.TraceRecord.TraceRecordChannels.Remove(channelToRemove);
        }

        // If the id was not in the entry, channelToRemove is null, and only a content item whose
        // own channel is null would match and be removed.
        var channelViewModel = TraceRecordViewModel.ContentViewModels
            .OfType<TraceRecordChannelViewModel>()
            .FirstOrDefault(vm => IsSameChannel(vm.TraceRecordChannel, channelToRemove));

        if (channelViewModel != null)
        {
            TraceRecordViewModel.ContentViewModels.Remove(channelViewModel);
        }
    }

    /// <summary>
    /// Two channels count as the same when both id and name are equal; two nulls count as the same.
    /// </summary>
    private static bool IsSameChannel(ITraceRecordChannel channel1, ITraceRecordChannel channel2)
    {
        return channel1?.ChannelId == channel2?.ChannelId &&
               channel1?.Name == channel2?.Name;
    }

    /// <summary>
    /// A graph type change needs only the common refresh, which redraws with the type already
    /// stored in the model.
    /// </summary>
    private void OnGraphTypeChanged()
    {
        RefreshTraceRecordChannel();
    }

    /// <summary>
    /// Only adds items here: every content item missing from the flat list is appended, while
    /// removals arrive through ContentItemsOnCollectionChanged. It then redraws with the current
    /// type and reapplies the box-plot time-context state.
    /// </summary>
    private void RefreshTraceRecordChannel()
    {
        if (TraceRecordViewModel != null)
        {
            // The foreach casts each content item, so every item must be a
            // TraceRecordContentItemViewModel or the loop throws InvalidCastException.
            foreach (TraceRecordContentItemViewModel channelViewmodel in TraceRecordViewModel.ContentViewModels)
            {
                if (!AllTraceRecordChannelViewModels.Contains(channelViewmodel))
                {
                    lock (_traceResultsLock)
                    {
                        AllTraceRecordChannelViewModels.Add(channelViewmodel);
                    }
                }
            }

            TraceRecordViewModel.RefreshChart(SelectedGraphType);
            TraceRecordViewModel?.ApplyTimeContextDisabled(IsBoxPlotSelected);
            OnPropertyChanged(nameof(AllTraceRecordChannelViewModels));
        }
    }

    /// <summary>
    /// Only channel view models are copied here, while RefreshTraceRecordChannel also adds other
    /// content items. A Reset notification carries no item lists, so clearing the content
    /// collection removes nothing from the flat list.
    /// </summary>
    private void ContentItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (var contentItemViewModel in e.OldItems)
            {
                if (contentItemViewModel is TraceRecordChannelViewModel viewModel)
                {
                    lock (_traceResultsLock)
                    {
                        AllTraceRecordChannelViewModels.Remove(viewModel);
                    }
                }
            }
        }

        if (e.NewItems is not null)
        {
            foreach (var contentItemViewModel in e.NewItems)
            {
                if (contentItemViewModel is TraceRecordChannelViewModel viewModel)
                {
                    lock (_traceResultsLock)
                    {
                        AllTraceRecordChannelViewModels.Add(viewModel);
                    }
                }
            }
        }
    }
    private async void InvokeRemove(object sender, RemoveTraceRecordViewModelEventArgs args)
    {
        // The owner's callback decides whether removal goes ahead; only on true are the event
        // handlers detached, the messenger released and the inner view model disposed.
        if (await Removed?.Invoke(TraceRecordGraph))
        {
            TraceRecordViewModel.Removed -= InvokeRemove;
            TraceRecordViewModel.AddChannelEvent -= OnInitMultiTraceChannelGraphWizard;
            TraceRecordViewModel.ChangeChartTypeEvent -= OnChartTypeChanged;
            TraceRecordViewModel.ContentViewModels.CollectionChanged -= ContentItemsOnCollectionChanged;
            foreach (var info in TraceRecordChannelInfo)
            {
                if (info.TraceRecord is null) continue;
                info.TraceRecord.ComputedChannelRemoved -= TraceRecord_ComputedChannelRemoved;
                info.TraceRecord.ComputedChannelEdited -= TraceRecord_ComputedChannelEdited;
            }

            // Assigning null runs DeregisterMessenger on the current messenger through the
            // property setter.
            Messenger = null;
            TraceRecordViewModel.Dispose();
        }
    }

    private void OnInitMultiTraceChannelGraphWizard()
    {
        // Clearing first raises a change to null before the new wizard is assigned, so views bound
        // to it let go of the previous wizard before a fresh one is built over the record and this
        // graph.
        MultiTraceChannelGraphWizard = null;
        MultiTraceChannelGraphWizard = new MultiTraceChannelGraphWizard(_multiTraceRecord, TraceRecordGraph)
        {
            ShowWizard = true
        };
    }

    /// <summary>
    /// Registers messenger events for custom view updates and trace record name changes.
    /// 
    /// NOTE: Event unregistration is handled by DeregisterMessenger.
    /// </summary>
    /// <param name="messenger">The messenger instance</param>
    protected virtual void RegisterMessenger(IMessenger messenger)
    {
        // Three messages are handled: channel groups added, channel groups removed, and recording
        // renames.
        messenger?.Register<DataMessageArgs<ITraceRecordViewGraphChannels>>(
            TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelAdded,
            OnMultiTraceRecordCustomViewGraphChannelAdded);

        messenger?.Register<DataMessageArgs<(ITraceRecordViewGraphChannels, ITraceRecordViewGraphChannels)>>(
            TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelRemoved,
            OnMultiTraceRecordCustomViewGraphChannelRemoved);
        
        messenger?.Register<DataMessageArgs<(string, string)>>(
            Common.Interfaces.Messenger.CommonMessageTypeDefines.TraceRecordNameUpdated,
            OnTraceRecordNameUpdated);
    }

    private void OnMultiTraceRecordCustomViewGraphChannelRemoved(object arg1,
        DataMessageArgs<(ITraceRecordViewGraphChannels, ITraceRecordViewGraphChannels)> args)
    {
        // Removal applies only when the sender is a graph with this graph's Id; Item2 holds the
        // channels to remove, and Item1 is not read here.
        if (arg1 is ITraceRecordGraph traceRecordGraph && traceRecordGraph.Id == TraceRecordGraph.Id)
        {
            RemoveChannel(args.Data.Item2);
        }
    }

    private void OnMultiTraceRecordCustomViewGraphChannelAdded(object arg1,
        DataMessageArgs<ITraceRecordViewGraphChannels> args)
    {
        // Additions apply only when the group is already one of this graph's GraphData entries,
        // which screens out messages meant for other graphs.
        if (!TraceRecordGraph.GraphData.Contains(args.Data))
        {
            return;
        }

        AddChannel(args.Data);
    }

    /// <summary>
    /// Deregisters messenger event handlers.
    /// </summary>
    /// <param name="messenger">The messenger instance</param>
    protected virtual void DeregisterMessenger(IMessenger messenger)
    {
        // Must match RegisterMessenger in message type, message key and handler, or a handler
        // stays attached to the old messenger.
        messenger?.Deregister<DataMessageArgs<ITraceRecordViewGraphChannels>>(
            TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelAdded,
            OnMultiTraceRecordCustomViewGraphChannelAdded);

        messenger?.Deregister<DataMessageArgs<(ITraceRecordViewGraphChannels, ITraceRecordViewGraphChannels)>>(
            TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelRemoved,
            OnMultiTraceRecordCustomViewGraphChannelRemoved);
        
        messenger?.Deregister<DataMessageArgs<(string, string)>>(
            Common.Interfaces.Messenger.CommonMessageTypeDefines.TraceRecordNameUpdated,
            OnTraceRecordNameUpdated);
    }

    /// <summary>
    ///  Select or deselect channels based on selected treenode
    /// </summary>
    internal void SelectTraceRecordChannelViewModel(ObservableCollection<object> selectedItems)
    {
        // Each line series tagged with a content item is selected exactly when that item is in the
        // selection. Among the selected items, the one with the latest SelectionTimeStamp wins;
        // for example, of two selected items stamped 5 and 9, the one stamped 9 is picked.
        if (TraceRecordViewModel?.AllRenderableSeriesViewModels != null)
        {
            var selectedProperties = selectedItems.OfType<TraceRecordChannelViewModel>().ToList();
            TraceRecordContentItemViewModel newlySelectedContentItem = null;

            foreach (var renderableSeries in TraceRecordViewModel.AllRenderableSeriesViewModels)
            {
                if (renderableSeries is not LineRenderableSeriesViewModel series) continue;
                if (series.Tag is not TraceRecordContentItemViewModel contentItem) continue;
                if (selectedProperties.Contains(contentItem))
                {
                    series.IsSelected = true;
                    contentItem.IsSelected = true;
                }
                else
                {
                    series.IsSelected = false;
                    contentItem.IsSelected = false;
                }

                if (newlySelectedContentItem is null && contentItem.IsSelected)
                {
                    newlySelectedContentItem = contentItem;
                }
                else if (newlySelectedContentItem is not null && contentItem.IsSelected &&
                         newlySelectedContentItem.SelectionTimeStamp < contentItem.SelectionTimeStamp)
                {
                    newlySelectedContentItem = contentItem;
                }
            }


            // Axis highlighting is updated only when the winning item is a combined channel.
            if (newlySelectedContentItem is TraceRecordChannelViewModel { IsCombined: true } traceRecordChannelViewModel)
                traceRecordChannelViewModel.UpdateAxisHighlighting();
            //should always be called, we may not have delta
            TraceRecordViewModel.UpdateChartGrid(newlySelectedContentItem as TraceRecordChannelViewModel);
        }

        // Trigger annotations follow the same select-or-clear rule, and Highlight runs on every
        // trigger annotation, including those with no trigger view model.
        if (TraceRecordViewModel?.AnnotationViewModels != null)
        {
            var selectedProperties = selectedItems.OfType<TraceRecordTriggerViewModel>().ToList();
            foreach (var annotation in TraceRecordViewModel.AnnotationViewModels)
            {
                if (annotation is not TriggerLineAnnotationViewModel triggerLineAnnotationViewModel) continue;
                var triggerViewModel = triggerLineAnnotationViewModel.TraceRecordTriggerViewModel;
                if (triggerViewModel is not null)
                {
                    if (selectedProperties.Contains(triggerLineAnnotationViewModel.TraceRecordTriggerViewModel))
                    {
                        triggerLineAnnotationViewModel.IsSelected = true;
                        triggerViewModel.IsSelected = true;
                    }
                    else
                    {
                        triggerLineAnnotationViewModel.IsSelected = false;
                        triggerViewModel.IsSelected = false;
                    }
                }

                triggerLineAnnotationViewModel.Highlight();
            }
        }
    }

    internal void SetSupportedGraphTypesForMultiTrace(
        IEnumerable<Trace.Interfaces.Enumerations.GraphType> multiTraceSupportedGraphTypes)
    {
        // Nothing happens when there is no inner view model.
        TraceRecordViewModel?.SetSupportedGraphTypesCustomView(multiTraceSupportedGraphTypes);
    }
}
