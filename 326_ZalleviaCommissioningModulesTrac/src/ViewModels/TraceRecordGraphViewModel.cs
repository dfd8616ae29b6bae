/*
 * Backs one graph tile of a trace record's custom view by building a private, initially empty view
 * trace record from the source record, wrapping it in a TraceRecordViewModel that draws the chart,
 * and filling it with cloned channels listed in the tile's graph model. Channels arrive from
 * GraphData in the constructor or through messenger notices, and leave through messenger notices,
 * a content item's delete request, or computed-channel events raised by the source record. Each
 * added channel is tracked twice: grouped by source record in TraceRecordChannelInfo, and flat in
 * AllTraceRecordChannelViewModels, which mirrors the chart view model's content items for the
 * channel grid. After each change RefreshTraceRecordChannel brings the flat list up to date and
 * redraws the chart for the selected graph type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Handlers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using GongSolutions.Wpf.DragDrop;
using SciChart.Charting.Model.ChartSeries;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceRecordGraphViewModel : ViewModelBase, ITraceRecordGraphViewModel, INeedMessenger
    {
        /// <summary>
        /// Guards every add and remove on TraceRecordChannelInfo and
        /// AllTraceRecordChannelViewModels, so both lists are changed under the same lock.
        /// </summary>
        private readonly object _traceResultsLock = new object();
        /// <summary>
        /// Callback that supplies dependencies to a newly created object; Initialize passes it the
        /// chart view model before using it.
        /// </summary>
        private readonly Action<object> _resolveNeeds;
        /// <summary>
        /// Source record whose channels are cloned into this tile; it also raises the
        /// computed-channel events handled here.
        /// </summary>
        private readonly ITraceRecord _traceRecord;
        private readonly ITraceRecordSerializerBase _traceRecordSerializer;
        /// <summary>
        /// Flat list for the channel grid, fed both by the content collection handler and by
        /// RefreshTraceRecordChannel.
        /// </summary>
        private ObservableCollection<IsHeaderContentMarker> _allTraceRecordChannelViewModels;
        private IMessenger _messenger;
        private TraceRecordViewModel _traceRecordViewModel;
        private TraceChannelGraphWizard _traceChannelGraphWizard;

        /// <summary>
        /// The order here matters: both collections must exist before Initialize, because
        /// Initialize hooks a handler that writes into AllTraceRecordChannelViewModels, and
        /// Initialize must run before any channel is added, because adding uses
        /// TraceRecordViewModel.
        /// </summary>
        public TraceRecordGraphViewModel(ITraceRecord traceRecord, ITraceRecordGraph traceRecordGraph,
            ITraceRecordSerializerBase traceRecordSerializer, Action<object> resolveNeeds)
        {
            _traceRecord = traceRecord;
            TraceRecordGraph = traceRecordGraph;
            _traceRecordSerializer = traceRecordSerializer;
            _resolveNeeds = resolveNeeds;

            AllTraceRecordChannelViewModels = new ObservableCollection<IsHeaderContentMarker>();
            TraceRecordChannelInfo = new ObservableCollection<TraceRecordViewGraphChannelViewModel>();

            Initialize();

            // A tile with no graph data still gets the source record's time channel, so a new tile
            // always starts with an X axis if the record has one.
            if (TraceRecordGraph.GraphData.Any())
            {
                foreach (var traceRecordViewGraphChannel in TraceRecordGraph.GraphData)
                {
                    AddChannel(traceRecordViewGraphChannel);
                }
            }
            else
            {
                AddTimeChannel();
            }
        }

        /// <summary>
        /// Builds the chart view model around a fresh view record instead of the source record, so
        /// channels added to the tile change only that view record. When _traceRecord is null it
        /// returns early and TraceRecordViewModel stays null.
        /// </summary>
        private void Initialize()
        {
            var traceRecordClone = _traceRecord ;
            if (traceRecordClone == null)
                return;

            var viewTraceRecord = CreateViewTraceRecord(traceRecordClone);

            // The drop handler gets the view record and the graph model, so signals dropped onto
            // the tile go into this tile's data.
            DropHandler = new CustomViewSignalDropHandler(viewTraceRecord, TraceRecordGraph);
            DragHandler = new TraceCustomViewChannelDragSource();

            var viewModel = new TraceRecordViewModel(viewTraceRecord, _resolveNeeds, _traceRecordSerializer, false, DropHandler);
            // Dependencies are supplied before the event hooks and flags below are set on the view
            // model.
            _resolveNeeds(viewModel);

            viewModel.Removed += InvokeRemove;
            viewModel.AddChannelEvent += OnInitTraceChannelGraphWizard;
            viewModel.ChangeChartTypeEvent += OnChartTypeChanged;
            // Keeps the flat grid list in step with the chart's content items from now on;
            // channels added later through CreateNewChannelContent reach the grid through this
            // hook.
            viewModel.ContentViewModels.CollectionChanged += ContentItemsOnCollectionChanged;
            viewModel.IsCustomViewTraceRecord = true;
            
            var viewPortManager = viewModel.ViewportManager;
            if (viewPortManager != null)
            {
                // ExtentsAll is forced so the custom view chart starts zoomed to fit all of its
                // data.
                if (viewPortManager.ZoomMode != ZoomMode.ExtentsAll)
                    viewPortManager.ZoomMode = ZoomMode.ExtentsAll;
            }

            TraceRecordViewModel = viewModel;
        }

        public IDropTarget DropHandler { get; private set; }

        public IDragSource DragHandler { get; private set; }

        public TraceChannelGraphWizard TraceChannelGraphWizard
        {
            get
            {
                return _traceChannelGraphWizard;
            }
            set
            {
                _traceChannelGraphWizard = value;
                OnPropertyChanged(nameof(TraceChannelGraphWizard));
            }
        }

        public TraceRecordViewModel TraceRecordViewModel
        {
            get
            {
                return _traceRecordViewModel;
            }
            set
            {
                _traceRecordViewModel = value;
                OnPropertyChanged(nameof(TraceRecordViewModel));
            }
        }

        /// <summary>
        /// Reads and writes go straight to the graph model, so the model's stored type is the
        /// single source for this value.
        /// </summary>
        public GraphType GraphTypeSelected
        {
            get
            {
                return TraceRecordGraph.GraphType;
            }
            set
            {
                // Already set -> do nothing
                if (value == TraceRecordGraph.GraphType) return;
                TraceRecordGraph.GraphType = value;
                // The channel list and chart are refreshed before the change is announced, so
                // bindings see a chart already redrawn for the new type.
                OnGraphTypeChanged();
                OnPropertyChanged(nameof(GraphTypeSelected));
            }
        }

        /// <summary>
        /// The graph from which a computed channel was last removed; only
        /// TraceRecord_ComputedChannelRemoved sets it, and TraceRecord_ComputedChannelEdited adds
        /// to it.
        /// </summary>
        private ITraceRecordGraph LastEditedGraph { get; set; }

        public string Name
        {
            get
            {
                return TraceRecordGraph.Name;
            }
            set
            {
                TraceRecordGraph.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Called with this tile's graph when the user asks to remove it; only a result of true
        /// makes InvokeRemove unhook events and dispose the chart view model.
        /// </summary>
        public Func<ITraceRecordGraph, Task<bool>> Removed { get; set; }
        public ObservableCollection<TraceRecordViewGraphChannelViewModel> TraceRecordChannelInfo { get; }

        /// <summary>
        /// The old messenger is deregistered before the new one is registered, so swapping
        /// messengers leaves no handlers on the previous one; null on either side is passed
        /// through.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(_messenger);
            }
        }

        public ITraceRecordGraph TraceRecordGraph { get; }

        public ObservableCollection<IsHeaderContentMarker> AllTraceRecordChannelViewModels
        {
            get
            {
                return _allTraceRecordChannelViewModels;
            }
            set
            {
                _allTraceRecordChannelViewModels = value;
                OnPropertyChanged(nameof(AllTraceRecordChannelViewModels));
            }
        }

        /// <summary>
        /// Handles the chart view model's request to change type, routing it through
        /// GraphTypeSelected so the model update and refresh in that setter also run. For example,
        /// BoxPlot stores BoxPlot and disables the time context, while an unlisted value stores
        /// XyPlot and keeps the time context on.
        /// </summary>
        private void OnChartTypeChanged(GraphType graphType)
        {
            switch (graphType)
            {
                // Any type not listed here falls back to XyPlot.
                case GraphType.XyPlot:
                    GraphTypeSelected = GraphType.XyPlot;
                    break;
                case GraphType.BoxPlot:
                    GraphTypeSelected = GraphType.BoxPlot;
                    break;
                case GraphType.Histogram:
                    GraphTypeSelected = GraphType.Histogram;
                    break;
                default:
                    GraphTypeSelected = GraphType.XyPlot;
                    break;
            }

            // A box plot turns off the time context, because it has no time axis.
            var xyToggleState = GraphTypeSelected == GraphType.BoxPlot;
            TraceRecordViewModel?.ApplyTimeContextDisabled(xyToggleState);
            // RefreshChart runs again here even when the setter already refreshed, so the chart is
            // redrawn after the time context state changes.
            TraceRecordViewModel?.RefreshChart(GraphTypeSelected);           
        }

        /// <summary>
        /// Creates the tile's own record: the name comes from the graph model, and the channel and
        /// custom view lists start empty. A data trigger is rebuilt with its address and a cloned
        /// threshold, so the view has its own trigger object; any other trigger type is passed on
        /// as the same instance.
        /// </summary>
        private TraceRecord CreateViewTraceRecord(ITraceRecord selectedTraceRecordInfo)
        {
            ITraceRecordTrigger originalTrigger = selectedTraceRecordInfo.TraceRecordTrigger;
            if (originalTrigger is TraceRecordDataTrigger dataTrigger)
            {
                string triggerAddress = dataTrigger.Address;
                IDataValue clonedThreshold = dataTrigger.Threshold?.Clone() as IDataValue;

                originalTrigger = new TraceRecordDataTrigger(dataTrigger.TriggerEvent, dataTrigger.PreTriggerTime, dataTrigger.ColorRgb, dataTrigger.IsVisible, triggerAddress, clonedThreshold);
            }

            return new TraceRecord(
                Name,
                "trace record view",
                "View Order Code",
                "View Part Number",
                DateTime.Now,
                new List<ITraceRecordChannel>(),
                int.MinValue,
                originalTrigger,
                (CommonColorPicker)null,
                new List<ITraceRecordCustomView>(),
                (string)null
            );
        }

        /// <summary>
        /// Mirrors changes to the chart's content items into the flat grid list, handling only
        /// TraceRecordChannelViewModel items. Old items are removed before new ones are added, so a
        /// Replace swaps the entry correctly; a Reset carries no OldItems, so it removes nothing
        /// here.
        /// </summary>
        private void ContentItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    if (oldItem is TraceRecordChannelViewModel traceRecordChannelViewModel)
                    {
                        lock (_traceResultsLock)
                        {
                            AllTraceRecordChannelViewModels.Remove(traceRecordChannelViewModel);
                        }
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (var newItem in e.NewItems)
                {
                    if (newItem is TraceRecordChannelViewModel traceRecordChannelViewModel)
                    {
                        lock (_traceResultsLock)
                        {
                            AllTraceRecordChannelViewModels.Add(traceRecordChannelViewModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the owner to remove this tile and, only when it answers true, unhooks the chart
        /// view model and source record events and disposes the chart view model.
        /// </summary>
        private async void InvokeRemove(object sender, RemoveTraceRecordViewModelEventArgs args)
        {
            var handleRemove = Removed;
            var removed = await handleRemove?.Invoke(TraceRecordGraph);
            if (removed == true)
            {
                TraceRecordViewModel.Removed -= InvokeRemove;

                TraceRecordViewModel.AddChannelEvent -= OnInitTraceChannelGraphWizard;
                if (_traceRecord != null)
                {
                    _traceRecord.ComputedChannelRemoved -= TraceRecord_ComputedChannelRemoved;
                    _traceRecord.ComputedChannelEdited -= TraceRecord_ComputedChannelEdited;
                }
                TraceRecordViewModel.Dispose();
            }
        }

        /// <summary>
        /// Opens a new wizard for adding channels to this tile each time the chart view model
        /// raises AddChannelEvent; replacing the property notifies the view to show it.
        /// </summary>
        private void OnInitTraceChannelGraphWizard()
        {
            TraceChannelGraphWizard = new TraceChannelGraphWizard(_traceRecord, TraceRecordGraph)
            {
                ShowWizard = true
            };
        }

        /// <summary>
        /// Copies the grid's selection onto the chart. Each line series tagged with a content item
        /// is marked selected exactly when that item is in selectedItems, and among the selected
        /// ones the item with the newest SelectionTimeStamp is kept. For example, with A stamped 5
        /// and B stamped 9 both selected, B is kept.
        /// </summary>
        internal void SelectTraceRecordChannelViewModel(ObservableCollection<object> selectedItems)
        {
            if (TraceRecordViewModel?.AllRenderableSeriesViewModels != null)
            {
                var tempGraphs = selectedItems.OfType<TraceRecordChannelViewModel>().ToList();

                TraceRecordContentItemViewModel lastSelectedTraceRecordGraph = null;

                foreach (var renderable in TraceRecordViewModel.AllRenderableSeriesViewModels)
                {
                    if (renderable is LineRenderableSeriesViewModel lineSeries)
                    {
                        if (lineSeries.Tag is TraceRecordContentItemViewModel traceRecordChannels)
                        {
                            if (tempGraphs.Contains<TraceRecordContentItemViewModel>(traceRecordChannels))
                            {
                                lineSeries.IsSelected = true;
                                traceRecordChannels.IsSelected = true;
                            }
                            else
                            {
                                lineSeries.IsSelected = false;
                                traceRecordChannels.IsSelected = false;
                            }

                            if (lastSelectedTraceRecordGraph == null && traceRecordChannels.IsSelected)
                                lastSelectedTraceRecordGraph = traceRecordChannels;
                            else if (lastSelectedTraceRecordGraph != null &&
                                     traceRecordChannels.IsSelected &&
                                    lastSelectedTraceRecordGraph.SelectionTimeStamp <
                                    traceRecordChannels.SelectionTimeStamp)
                                lastSelectedTraceRecordGraph = traceRecordChannels;
                        }
                    }
                }

                // Axis highlighting is updated only when the newest selected channel is combined
                // with others.
                if ((lastSelectedTraceRecordGraph as TraceRecordChannelViewModel)?.IsCombined == true)
                {
                    ((TraceRecordChannelViewModel) lastSelectedTraceRecordGraph)?.UpdateAxisHighlighting();
                }

                // Also called with null when nothing is selected or the newest item is not a
                // channel view model.
                TraceRecordViewModel.UpdateChartGrid(lastSelectedTraceRecordGraph as TraceRecordChannelViewModel);
            }

            // Trigger annotations follow the same rule, matched against the
            // TraceRecordTriggerViewModel items in the selection.
            if (TraceRecordViewModel?.AnnotationViewModels != null)
            {
                var tempTriggers = selectedItems.OfType<TraceRecordTriggerViewModel>().ToList();

                foreach (var annotation in TraceRecordViewModel.AnnotationViewModels)
                {
                    if (annotation is TriggerLineAnnotationViewModel traceRecordTriggerViewModel)
                    {
                        if (traceRecordTriggerViewModel.TraceRecordTriggerViewModel is TraceRecordContentItemViewModel traceRecordTriggerViewModelTraceRecordContentItemViewModel)
                        {
                            if (tempTriggers.Contains(traceRecordTriggerViewModel.TraceRecordTriggerViewModel))
                            {
                                traceRecordTriggerViewModel.IsSelected = true;
                                traceRecordTriggerViewModelTraceRecordContentItemViewModel.IsSelected = true;
                            }
                            else
                            {
                                traceRecordTriggerViewModel.IsSelected = false;
                                traceRecordTriggerViewModelTraceRecordContentItemViewModel.IsSelected = false;
                            }
                        }
                        // Highlight runs for every trigger line annotation, selected or not, so
                        // deselected triggers also refresh their look.
                        traceRecordTriggerViewModel.Highlight();
                    }
                }
            }
        }

        /// <summary>
        /// The message's sender is the graph model; only a sender with this tile's Id is handled,
        /// and FoundItem gives the channels to remove.
        /// </summary>
        private void OnTraceRecordCustomViewGraphChannelRemoved(object arg1,
            DataMessageArgs<(ITraceRecordViewGraphChannels SelectedItem, ITraceRecordViewGraphChannels FoundItem)> args)
        {
            // Channel removed from tile -> remove from ViewModel
            if (arg1 is ITraceRecordGraph traceRecordGraph && traceRecordGraph.Id == TraceRecordGraph.Id) 
                RemoveChannel(args.Data.FoundItem);
        }

        /// <summary>
        /// A channel added message is handled only when its channel group is already part of this
        /// tile's GraphData, so messages for other tiles are ignored.
        /// </summary>
        private void OnTraceRecordCustomViewGraphChannelAdded(object arg1, DataMessageArgs<ITraceRecordViewGraphChannels> args)
        {
            // Channel not added to tile -> do nothing
            if (!TraceRecordGraph.GraphData.Contains(args.Data))
                return;
            AddChannel(args.Data);
            
        }

        /// <summary>
        /// TraceRecordChannelInfo maps a source record Id string to a list of channel ids. An empty
        /// map means the time channel is added. Otherwise each key finds or creates its wrapper,
        /// each listed id not yet in the wrapper is cloned from the wrapper's record, and the time
        /// channel is added if no wrapper holds it yet. For example, key "42" with ids 3 and 7,
        /// where 3 is already present, clones only 7.
        /// </summary>
        private void AddChannel(ITraceRecordViewGraphChannels channel)
        {
            // Add Time channel
            if (!channel.TraceRecordChannelInfo.Any())
            {
                AddTimeChannel();
                return;
            }

            // Add other channels
            foreach (var traceRecordChannels in channel.TraceRecordChannelInfo)
            {
                // check if the TraceRecordViewGraphChannelViewModel is already in the threadrecordchannelinfo list
                var traceRecordViewGraphChannel = TraceRecordChannelInfo.FirstOrDefault(o => o.TraceRecord?.Id.ToString() == traceRecordChannels.Key);

                // A new wrapper is made only for the key equal to _traceRecord's Id; keys for
                // other records with no existing wrapper are skipped by the continue below.
                if (traceRecordViewGraphChannel == null)
                {
                    if (_traceRecord != null)
                    {
                        if (_traceRecord.Id.ToString() == traceRecordChannels.Key)
                        {
                            // The computed-channel events are hooked here, when the wrapper for
                            // the source record is created, and RemoveChannel unhooks them when
                            // that wrapper empties.
                            _traceRecord.ComputedChannelRemoved += TraceRecord_ComputedChannelRemoved;
                            _traceRecord.ComputedChannelEdited += TraceRecord_ComputedChannelEdited;
                            traceRecordViewGraphChannel = new TraceRecordViewGraphChannelViewModel()
                            {
                                TraceRecord = _traceRecord,
                                TraceRecordChannels = new List<ITraceRecordChannel>()
                            };
                        }
                    }

                    if (traceRecordViewGraphChannel == null)
                        continue;

                    lock (_traceResultsLock)
                    {
                        TraceRecordChannelInfo.Add(traceRecordViewGraphChannel);
                    }
                }


                foreach (var channelId in traceRecordChannels.Value)
                {
                    if (!traceRecordViewGraphChannel.TraceRecordChannels.Any(o => o.ChannelId == channelId))
                    {
                        if (traceRecordViewGraphChannel.TraceRecord?.TraceRecordChannels
                                .FirstOrDefault(c => c.ChannelId == channelId)?.Clone() is ITraceRecordChannel channelCopy)
                        {
                            // The clone's axis settings are reset so it enters the tile as a plain
                            // visible series, not combined, not on the primary axis, and not the X
                            // axis, whatever role it had in the source record.
                            channelCopy.IsPrimaryAxis = false;
                            channelCopy.AxisGroupId = null;
                            channelCopy.IsCombined = false;
                            channelCopy.IsXAxis = false;
                            channelCopy.IsVisible = true;
                            traceRecordViewGraphChannel.TraceRecordChannels.Add(channelCopy);
                            // Each copy goes into three places: the wrapper, the view record and a
                            // new content item; RemoveChannelFromViewModel undoes the first two
                            // and removes the content item.
                            TraceRecordViewModel.TraceRecord.AddTraceRecordChannel(channelCopy);
                            var newContent = TraceRecordViewModel.CreateNewChannelContent(channelCopy);
                            // Only the channels cloned in this loop are hooked for deletion
                            // requests here.
                            newContent.DeleteRequested += OnChannelDeleteRequested;
                            newContent.TraceRecordName = traceRecordViewGraphChannel.TraceRecord.Name;
                        }
                    }
                }
                
                // Ensure missing XTime channel is also added
                var firstTraceRecord = _traceRecord;
                if (firstTraceRecord != null)
                {
                    // check if timechannel is there
                    if (!TraceRecordChannelInfo.SelectMany(o => o.TraceRecordChannels).Any(c => c.ChannelId == firstTraceRecord.TimeChannelId))
                    {
                        var timeChannel = firstTraceRecord.TraceRecordChannels
                            .FirstOrDefault(o => o.ChannelId == firstTraceRecord.TimeChannelId)?.Clone() as ITraceRecordChannel;
                        if (timeChannel != null)
                        {
                            traceRecordViewGraphChannel.TraceRecordChannels.Add(timeChannel);
                            TraceRecordViewModel.TraceRecord.AddTraceRecordChannel(timeChannel);
                            var newContent = TraceRecordViewModel.CreateNewChannelContent(timeChannel);
                            newContent.TraceRecordName = firstTraceRecord.Name;
                        }
                    }
                }
            }

            // One refresh runs after all keys are processed, not once per channel.
            RefreshTraceRecordChannel();
        }

        /// <summary>
        /// Removes each listed channel id from the wrapper of its record key; a wrapper left with
        /// no channels is dropped from TraceRecordChannelInfo and its record's computed-channel
        /// events are unhooked. Keys with no wrapper are ignored.
        /// </summary>
        private void RemoveChannel(ITraceRecordViewGraphChannels channelGroup)
        {
            foreach (var traceRecordChannelInfo in channelGroup.TraceRecordChannelInfo)
            {
                var foundItem = TraceRecordChannelInfo.FirstOrDefault(vm => vm.TraceRecord.Id.ToString() == traceRecordChannelInfo.Key);
                if (foundItem != null)
                {
                    foreach (var channelId in traceRecordChannelInfo.Value)
                    {
                        RemoveChannelFromViewModel(foundItem, channelId);
                    }

                    if (!foundItem.TraceRecordChannels.Any())
                    {
                        lock (_traceResultsLock)
                        {
                            TraceRecordChannelInfo.Remove(foundItem);
                        }
                    }

                    // The computed channel hooks are released together with the emptied wrapper.
                    if (!foundItem.TraceRecordChannels.Any())
                    {
                        foundItem.TraceRecord.ComputedChannelRemoved -= TraceRecord_ComputedChannelRemoved;
                        foundItem.TraceRecord.ComputedChannelEdited -= TraceRecord_ComputedChannelEdited;
                    }
                }
            }

            RefreshTraceRecordChannel();
        }

        /// <summary>
        /// Handles a delete request from a channel content item. If that channel is the X axis, the
        /// X axis is first moved back to the source record's time channel when a content item for
        /// it exists that is not already the X axis; otherwise the X axis is left as it is.
        /// </summary>
        private void OnChannelDeleteRequested(object sender, EventArgs e)
        {
            if (sender is TraceRecordChannelViewModel traceRecordChannelViewModel)
            {
                if (traceRecordChannelViewModel.IsXAxis)
                {
                    var timeChannelId = _traceRecord?.TimeChannelId;
                    var timeViewModel = TraceRecordViewModel?
                        .ContentViewModels?
                        .OfType<TraceRecordChannelViewModel>()
                        .FirstOrDefault(vm => vm.TraceRecordChannel.ChannelId == timeChannelId && !vm.IsXAxis);
                    if (timeViewModel != null)
                    {
                        timeViewModel.IsXAxis = true;
                        traceRecordChannelViewModel.IsXAxis = false;
                        VisualizationHelper.SetAsXAxis(timeViewModel, traceRecordChannelViewModel, TraceRecordViewModel);
                        TraceRecordViewModel?.RefreshChart(GraphTypeSelected);
                    }
                }

                // The deletion is applied to the graph model rather than to the content list here;
                // the first GraphData entry and first key whose id list contains the channel id
                // are used, matching by id alone.
                var channelId = traceRecordChannelViewModel.ChannelId;
                var foundItemInGraphData = TraceRecordGraph.GraphData.FirstOrDefault(o =>
                    o.TraceRecordChannelInfo.Values.Any(list => list.Contains(channelId)));

                if (foundItemInGraphData != null)
                {
                    var key = foundItemInGraphData.TraceRecordChannelInfo
                        .FirstOrDefault(kvp => kvp.Value.Contains(channelId)).Key;

                    TraceRecordGraph.RemoveTraceRecordChannel(key, channelId);
                }
            }
        }

        /// <summary>
        /// Adds the edited computed channel's id, under the sender record's Id, to the graph last
        /// touched by a computed-channel removal. Nothing happens if the sender is not a
        /// TraceRecord, the data is null, or no removal has set LastEditedGraph yet.
        /// </summary>
        private void TraceRecord_ComputedChannelEdited(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
        {
            var sourceTraceRecord = sender as TraceRecord;
            if (sourceTraceRecord == null)
                return;

            if (e.Data == null)
                return;

            var traceRecordId = sourceTraceRecord.Id.ToString();
            LastEditedGraph?.AddTraceRecordChannel(traceRecordId, new[] { e.Data.ChannelId});
        }

        /// <summary>
        /// Clones the source record's time channel, marks the clone as the X axis and puts it in a
        /// new wrapper of its own. If the record or its time channel is missing, nothing is added,
        /// but the refresh still runs.
        /// </summary>
        private void AddTimeChannel()
        {
            var firstTraceRecord = _traceRecord;
            var timeChannel = firstTraceRecord?.TraceRecordChannels.FirstOrDefault(o => o.ChannelId == firstTraceRecord.TimeChannelId)?.Clone() as ITraceRecordChannel;
            if (timeChannel != null)
            {
                timeChannel.IsXAxis = true;
                var traceRecordViewGraphChannel = new TraceRecordViewGraphChannelViewModel
                {
                    TraceRecord = firstTraceRecord,
                    TraceRecordChannels = new List<ITraceRecordChannel>()
                    {
                        timeChannel
                    }
                };
                lock (_traceResultsLock)
                {
                    TraceRecordChannelInfo.Add(traceRecordViewGraphChannel);
                }

                TraceRecordViewModel.TraceRecord.AddTraceRecordChannel(timeChannel);
                var newContent = TraceRecordViewModel.CreateNewChannelContent(timeChannel);
                newContent.TraceRecordName = traceRecordViewGraphChannel.TraceRecord.Name;
            }

            RefreshTraceRecordChannel();
        }

        /// <summary>
        /// Adds any content item of the chart view model that is not yet in the flat grid list,
        /// redraws the chart for the selected graph type, and raises a change for the list so the
        /// grid rebinds. Nothing happens while TraceRecordViewModel is null.
        /// </summary>
        private void RefreshTraceRecordChannel()
        {
            // update information for grid in TimeTraceRecordListView
            if (TraceRecordViewModel != null)
            {
                foreach (var channelContentViewModel in TraceRecordViewModel.ContentViewModels)
                {
                    if (!AllTraceRecordChannelViewModels.Contains(channelContentViewModel))
                    {
                        lock (_traceResultsLock)
                        {
                            AllTraceRecordChannelViewModels.Add(channelContentViewModel);
                        }
                    }
                }

                TraceRecordViewModel.RefreshChart(GraphTypeSelected);

                OnPropertyChanged(nameof(AllTraceRecordChannelViewModels));
            }
        }

        private void OnGraphTypeChanged()
        {
            RefreshTraceRecordChannel();
        }

        /// <summary>
        /// Two channels count as the same only when both id and name match; two nulls also compare
        /// equal.
        /// </summary>
        private static bool IsSameChannel(ITraceRecordChannel channel1, ITraceRecordChannel channel2)
        {
            return channel1?.ChannelId == channel2?.ChannelId && channel1?.Name == channel2?.Name;
        }

        /// <summary>
        /// Removes the channel with the given id from the wrapper and from the view record, then
        /// removes the content item whose channel matches it by id and name.
        /// </summary>
        private void RemoveChannelFromViewModel(TraceRecordViewGraphChannelViewModel traceRecordViewGraphChannel, int channelId)
        {
            var channelToRemove = traceRecordViewGraphChannel.TraceRecordChannels.FirstOrDefault(channel => channel.ChannelId == channelId);
            if (channelToRemove != null)
            {
                traceRecordViewGraphChannel.TraceRecordChannels.Remove(channelToRemove);
                TraceRecordViewModel.TraceRecord.TraceRecordChannels.Remove(channelToRemove);
            }

            var contentItemToRemove = TraceRecordViewModel.ContentViewModels
                .OfType<TraceRecordChannelViewModel>()
                .FirstOrDefault(vm => IsSameChannel(vm.TraceRecordChannel, channelToRemove));

            if (contentItemToRemove != null)
            {
                TraceRecordViewModel.ContentViewModels.Remove(contentItemToRemove);
            }
        }

        /// <summary>
        /// RegisterMessenger and DeregisterMessenger must name the same message types and handlers,
        /// since the Messenger setter pairs them when swapping messengers.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataMessageArgs<ITraceRecordViewGraphChannels>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelAdded, OnTraceRecordCustomViewGraphChannelAdded
            );
            messenger?.Register<DataMessageArgs<(ITraceRecordViewGraphChannels SelectedItem, ITraceRecordViewGraphChannels FoundItem)>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelRemoved, OnTraceRecordCustomViewGraphChannelRemoved
            );
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<ITraceRecordViewGraphChannels>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelAdded, OnTraceRecordCustomViewGraphChannelAdded
            );
            messenger?.Deregister<DataMessageArgs<(ITraceRecordViewGraphChannels SelectedItem, ITraceRecordViewGraphChannels FoundItem)>>(
                TraceMessageTypeDefines.TraceRecordCustomViewGraphChannelRemoved, OnTraceRecordCustomViewGraphChannelRemoved
            );
        }

        /// <summary>
        /// When a computed channel is removed from its record, every graph in every view of
        /// _traceRecord whose data references the sender record's Id drops that channel. The views,
        /// graphs and graph data are copied with ToList before iterating, so removals can change
        /// the underlying collections without breaking the loops.
        /// </summary>
        private void TraceRecord_ComputedChannelRemoved(object sender, DataEventArgs<IComputedTraceRecordChannel> e)
        {
            var sourceTraceRecord = sender as TraceRecord;
            if (sourceTraceRecord == null)
                return;

            var traceRecordId = sourceTraceRecord.Id.ToString();

            foreach (var view in _traceRecord.Views.ToList())
            {
                foreach (var graph in view.Graphs.ToList())
                {
                    foreach (var graphData in graph.GraphData.ToList())
                    {
                        if (graphData.TraceRecordChannelInfo.ContainsKey(traceRecordId))
                        {
                            // With several matching graphs the last one visited stays in
                            // LastEditedGraph, and that is the graph a later edit adds to.
                            LastEditedGraph = graph;
                            graph.RemoveTraceRecordChannel(traceRecordId,e.Data.ChannelId);
                        }
                    }
                }
            }
        }
    }
}
