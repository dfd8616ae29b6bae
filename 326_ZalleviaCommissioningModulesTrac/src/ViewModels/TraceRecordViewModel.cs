/*
 * Wraps one ITraceRecord in a WPF view model that drives a SciChart trace chart and its row in a
 * grouped list of records. The constructor stores the record and subscribes to its
 * computed-channel and channel-update events. It then builds the chart collections and an
 * effectively unlimited zoom history, creates the commands and content items, and adds each of the
 * record's views. The command and state properties raise property-changed notifications, and the
 * Can* properties work out axis combine, split and group options from the current content items
 * and axis groups. The chart control is created lazily on the UI dispatcher thread, renames are
 * announced through the messenger, and CompareTo defines the order of records in a list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.TraceControls;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals;
using IDropTarget = GongSolutions.Wpf.DragDrop.IDropTarget;
using Thickness = System.Windows.Thickness;
using ZoomMode = Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations.ZoomMode;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// Specific trace record view model which acts as a wrapper class around the <see cref="ITraceRecord"/> model.
    /// </summary>
    public partial class TraceRecordViewModel :
        ViewModelBase,
        IsHeaderMarker,
        IsHeaderContentMarker,
        IComparable,
        INeedHostDialogService,
        INeedMessenger,
        INeedTraceRecordManager
    {
        /// <summary>
        /// Set once to 800 ms in the constructor; the zoom history manager is given its own 800 ms
        /// literal rather than this field.
        /// </summary>
        private readonly TimeSpan _animationDuration;
        /// <summary>
        /// Callback handed in by the creator and kept exactly as given; nothing here checks it for
        /// null.
        /// </summary>
        private readonly Action<object> _resolveNeeds;
        private readonly ITraceRecordSerializerBase _traceRecordSerializer;
        /// <summary>
        /// Random GUID string assigned once per instance, so two view models over the same record
        /// still differ; CompareTo uses it as the last tie-breaker.
        /// </summary>
        public readonly string Id;
        private RelayCommand _addComputedChannelCommand;
        private RelayCommand _addIntoAxisGroupCommand;
        private List<IRenderableSeriesViewModel> _allRenderableSeriesViewModels;
        private ObservableCollection<IAnnotationViewModel> _annotationViewModels;
        private ObservableCollection<IChartModifier> _chartModifiers;
        private RelayCommand _combineAllAxesCommand;
        private RelayCommand _combineAxesCommand;
        private RelayCommand _computeCommand;
        private ComputedTraceRecordChannelWizard _computedTraceRecordChannelWizard;
        private ObservableCollection<TraceRecordContentItemViewModel> _contentViewModels;
        private bool _copyAndBlockViewPortEdit;
        private RelayCommand _copyAsImageCommand;
        private RelayCommand _copyToClipboardCommand;
        private RelayCommand _exportAsImageCommand;
        private RelayCommand _exportTraceCommand;
        private RelayCommand _exportTraceDataCommand;
        private TraceRecordViewModelHeader _header;
        private bool _historyChangesAppliedFromOtherSource;
        private bool _isBusy;
        private bool _isCustomViewTraceRecord;
        /// <summary>
        /// Starts true, so a new record shows expanded until something changes IsExpanded.
        /// </summary>
        private bool _isExpanded = true;
        private bool _isExportingData;
        private bool _isFocused;
        private bool _isInMultiTraceContext;
        private bool _isLegendVisible;
        private bool _isMeasurementActive;
        private bool _isOnlyXMeasurementActive;
        private bool _isSelected;
        private bool _isXUnsorted;
        private IMessenger _messenger;
        private RelayCommand _moveToAxisGroupCommand;
        private RelayCommand _redoCommand;
        private RelayCommand _removeAllButThisCommand;
        private RelayCommand _removeAllCommand;
        private RelayCommand _removeCommand;
        private RelayCommand _removeComputedChannelsCommand;
        private RelayCommand _removeFromAxisGroupCommand;
        private ChangeNameWizard _renameCombinedAxesPopupWizard;
        private RelayCommand _renameCommand;
        private Thickness _renamePopupPosition;
        private ChangeNameWizard _renameTraceRecordPopupWizard;
        private ObservableCollection<IRenderableSeriesViewModel> _renderableSeriesViewModels;
        private TraceRecordCustomViewViewModel _selectedCustomView;
        private bool _showGrid;
        private bool _showTooltip;
        private RelayCommand _splitAllAxesCommand;
        private bool _timeContextDisabled;
        private RelayCommand _toggleAntiAliasingCommand;
        private RelayCommand _toggleGridCommand;
        private RelayCommand _toggleVisibilityCommand;
        private TraceChartControl _traceChartControl;
        private TraceMode _traceMode;
        private ITraceRecord _traceRecord;
        private IEnumerable<GraphType> _traceSupportedGraphTypes;
        private RelayCommand _undoCommand;
        private RelayCommand _updateAnnotationsCommand;
        private IAxisViewModel _xAxis;
        private ObservableCollection<IAxisViewModel> _yAxes;
        private IZoomHistoryManager _zoomHistoryManager;
        private RelayCommand _zoomToExtentsCommand;
        private RelayCommand _zoomToYExtentsCommand;

        /// <summary>
        /// The order of steps matters: TraceRecord is assigned and its events hooked first, so a
        /// null traceRecord throws a NullReferenceException before anything else is built. The
        /// collections, zoom history, commands and content items all exist before AddView runs for
        /// each of the record's views at the end.
        /// </summary>
        public TraceRecordViewModel(
            ITraceRecord traceRecord,
            Action<object> resolveNeeds,
            ITraceRecordSerializerBase traceRecordSerializer,
            bool enableLiveTrace = false,
            IDropTarget dropHandler = null)
        {
            _resolveNeeds = resolveNeeds;
            IsLiveTraceActive = enableLiveTrace;
            _traceRecordSerializer = traceRecordSerializer;

            // Local wall-clock time; CompareTo uses it as the second sort key when two records
            // share the same CreationDateTime.
            UiCreationDate = DateTime.Now;
            Id = Guid.NewGuid().ToString();
            _animationDuration = TimeSpan.FromMilliseconds(800);
            // These three subscriptions keep the view model in step with computed channels being
            // added or removed and with channel values being updated.
            TraceRecord = traceRecord;
            TraceRecord.ComputedChannelAdded += OnComputedChannelAdded;
            TraceRecord.TraceChannelUpdated += OnChannelValueUpdated;
            TraceRecord.ComputedChannelRemoved += TraceRecordOnComputedChannelRemoved;

            AnnotationViewModels = new ObservableCollection<IAnnotationViewModel>();
            RenderableSeriesViewModels = new ObservableCollection<IRenderableSeriesViewModel>();
            YAxes = new ObservableCollection<IAxisViewModel>();
            ChartModifiers = new ObservableCollection<IChartModifier>();
            // A HistoryDepth of int.MaxValue means the undo/redo zoom history is never trimmed in
            // practice, and each restored range animates over 800 ms.
            ZoomHistoryManager = new ZoomHistoryManager
            {
                AnimationDuration = TimeSpan.FromMilliseconds(800),
                HistoryDepth = int.MaxValue
            };
            // DisposeUnmanaged calls UnsubscribeForZoomEvent before base disposal, which pairs
            // with this subscription.
            ZoomHistoryManager.RangeHistoryChanged += OnRangeHistoryChanged;

            CreateCommands();
            ContentViewModels = CreateContentItems();
            // Initial display state: grid on; tooltip, measurement, X-only measurement and the
            // legend off; X treated as sorted.
            IsXUnsorted = false;
            ShowGrid = true;
            ShowTooltip = false;
            IsMeasurementActive = false;
            IsOnlyXMeasurementActive = false;
            IsLegendVisible = false;
            // The drop handler is optional and stays null when the caller passes none.
            DropHandler = dropHandler;
            // Each view already stored on the record is added once, in the record's own order.
            foreach (var view in TraceRecord.Views)
            {
                AddView(view);
            }
        }

        /// <summary>
        /// Starts from the constructor's enableLiveTrace argument, which defaults to false.
        /// </summary>
        public bool IsLiveTraceActive { get; set; }

        public CommonColorPicker ColorPicker => TraceRecord.ColorPicker;

        /// <summary>
        /// Axis groups keyed by a uint group key; while the dictionary is empty, CanAddToAxisGroup,
        /// CanRemoveFromAxisGroup and CanMoveFromOneToAnotherAxisGroup all return false without
        /// evaluating their second condition.
        /// </summary>
        private Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>> AxisGroups { get; } =
            new Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>>();

        /// <summary>
        /// Computed on every read; nothing in this class raises a change notification for it when
        /// CustomViews changes.
        /// </summary>
        public bool IsViewAvailable => CustomViews.Any();

        public ObservableCollection<TraceRecordCustomViewViewModel> CustomViews { get; } =
            new ObservableCollection<TraceRecordCustomViewViewModel>();

        public ObservableCollection<TraceRecordChannelViewModel> TraceRecordChannelContentViewModels { get; } =
            new ObservableCollection<TraceRecordChannelViewModel>();

        public bool IsExportButtonVisible { get; set; } = true;

        public bool IsTraceDisplayButtonVisible { get; set; } = true;

        public bool IsCustomViewFeatureAvailable { get; set; } = true;

        public ICommand OnAddChannelCommand { get; set; }

        public ICommand OnChartTypeChangeCommand { get; set; }

        public Action<ZoomStates> ZoomStateChanged { get; set; }

        public Action AddChannelEvent { get; set; }

        public Action<GraphType> ChangeChartTypeEvent { get; set; }

        public ICommand AddViewCommand { get; set; }

        /// <summary>
        /// The setter has no equality guard, so assigning the same view again still invalidates all
        /// commands and raises PropertyChanged.
        /// </summary>
        public TraceRecordCustomViewViewModel SelectedCustomView
        {
            get => _selectedCustomView;
            set
            {
                _selectedCustomView = value;
                InvalidateCommands();
                OnPropertyChanged(nameof(SelectedCustomView));
            }
        }

        /// <summary>
        /// Only code inside this class can switch box plot mode.
        /// </summary>
        public bool IsBoxPlotMode
        {
            get;
            private set;
        }

        public bool IsCustomViewTraceRecord
        {
            get => _isCustomViewTraceRecord;
            set
            {
                // Returning early on an equal value suppresses redundant change notifications.
                if (_isCustomViewTraceRecord == value) return;
                _isCustomViewTraceRecord = value;
                OnPropertyChanged(nameof(IsCustomViewTraceRecord));
            }
        }

        /// <summary>
        /// Orders records so that newer record creation comes first (descending), then earlier UI
        /// creation comes first (ascending), then Id in descending ordinal order. For example, if A
        /// was created at 10:00 and B at 10:05, A.CompareTo(B) gets -1 from the first comparison
        /// and returns 1, so B sorts before A. Any object that is not a TraceRecordViewModel,
        /// including null, makes this instance sort after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is TraceRecordViewModel other))
                return 1;

            // A view model without a record reports DateTime.MinValue here, so under the
            // descending order it sorts after every record with a real creation time.
            var creationComparison = CreationDateTime.CompareTo(other.CreationDateTime);
            if (creationComparison != 0)
                return creationComparison * -1;

            var uiCreationComparison = UiCreationDate.CompareTo(other.UiCreationDate);
            if (uiCreationComparison != 0)
                return uiCreationComparison;

            // Only reached when both timestamps are equal; the GUID comparison then keeps the
            // order stable and total.
            return string.Compare(Id, other.Id, StringComparison.Ordinal) * -1;
        }

        /// <summary>
        /// Like most command properties here, the setter is private and raises PropertyChanged on
        /// every assignment, even when the same instance is assigned again.
        /// </summary>
        public RelayCommand RemoveCommand
        {
            get => _removeCommand;
            private set
            {
                _removeCommand = value;
                OnPropertyChanged(nameof(RemoveCommand));
            }
        }

        public RelayCommand RemoveAllCommand
        {
            get => _removeAllCommand;
            private set
            {
                _removeAllCommand = value;
                OnPropertyChanged(nameof(RemoveAllCommand));
            }
        }

        public RelayCommand RemoveAllButThisCommand
        {
            get => _removeAllButThisCommand;
            private set
            {
                _removeAllButThisCommand = value;
                OnPropertyChanged(nameof(RemoveAllButThisCommand));
            }
        }

        public RelayCommand CopyToClipboardCommand
        {
            get => _copyToClipboardCommand;
            private set
            {
                _copyToClipboardCommand = value;
                OnPropertyChanged(nameof(CopyToClipboardCommand));
            }
        }

        public RelayCommand ExportTraceCommand
        {
            get => _exportTraceCommand;
            private set
            {
                _exportTraceCommand = value;
                OnPropertyChanged(nameof(ExportTraceCommand));
            }
        }

        public RelayCommand ExportTraceDataCommand
        {
            get => _exportTraceDataCommand;
            private set
            {
                _exportTraceDataCommand = value;
                OnPropertyChanged(nameof(ExportTraceDataCommand));
            }
        }

        public RelayCommand ExportAsImageCommand
        {
            get => _exportAsImageCommand;
            private set
            {
                _exportAsImageCommand = value;
                OnPropertyChanged(nameof(ExportAsImageCommand));
            }
        }

        public RelayCommand CombineAllAxesCommand
        {
            get => _combineAllAxesCommand;
            private set
            {
                // Unlike most command setters, this one skips the notification when the same
                // instance is assigned again.
                if (Equals(value, _combineAllAxesCommand)) return;
                _combineAllAxesCommand = value;
                OnPropertyChanged(nameof(CombineAllAxesCommand));
            }
        }

        public RelayCommand SplitAllAxesCommand
        {
            get => _splitAllAxesCommand;
            private set
            {
                if (Equals(value, _splitAllAxesCommand)) return;
                _splitAllAxesCommand = value;
                OnPropertyChanged(nameof(SplitAllAxesCommand));
            }
        }

        public RelayCommand CopyAsImageCommand
        {
            get => _copyAsImageCommand;
            private set
            {
                _copyAsImageCommand = value;
                OnPropertyChanged(nameof(CopyAsImageCommand));
            }
        }

        public RelayCommand ToggleGridCommand
        {
            get => _toggleGridCommand;
            private set
            {
                _toggleGridCommand = value;
                OnPropertyChanged(nameof(ToggleGridCommand));
            }
        }

        public RelayCommand ToggleAntiAliasingCommand
        {
            get => _toggleAntiAliasingCommand;
            private set
            {
                _toggleAntiAliasingCommand = value;
                OnPropertyChanged(nameof(ToggleAntiAliasingCommand));
            }
        }

        public RelayCommand ToggleVisibilityCommand
        {
            get => _toggleVisibilityCommand;
            private set
            {
                _toggleVisibilityCommand = value;
                OnPropertyChanged(nameof(ToggleVisibilityCommand));
            }
        }

        public RelayCommand UndoCommand
        {
            get => _undoCommand;
            private set
            {
                _undoCommand = value;
                OnPropertyChanged(nameof(UndoCommand));
            }
        }

        public RelayCommand RedoCommand
        {
            get => _redoCommand;
            private set
            {
                _redoCommand = value;
                OnPropertyChanged(nameof(RedoCommand));
            }
        }

        public RelayCommand CombineAxesCommand
        {
            get => _combineAxesCommand;
            private set
            {
                _combineAxesCommand = value;
                OnPropertyChanged(nameof(CombineAxesCommand));
            }
        }

        /// <summary>
        /// This setter and the two that follow are public, unlike the other command properties, so
        /// code outside the class can replace the axis group commands.
        /// </summary>
        public RelayCommand AddIntoAxisGroupCommand
        {
            get => _addIntoAxisGroupCommand;
            set
            {
                _addIntoAxisGroupCommand = value;
                OnPropertyChanged(nameof(AddIntoAxisGroupCommand));
            }
        }

        public RelayCommand RemoveFromAxisGroupCommand
        {
            get => _removeFromAxisGroupCommand;
            set
            {
                _removeFromAxisGroupCommand = value;
                OnPropertyChanged(nameof(RemoveFromAxisGroupCommand));
            }
        }

        public RelayCommand MoveToAxisGroupCommand
        {
            get => _moveToAxisGroupCommand;
            set
            {
                _moveToAxisGroupCommand = value;
                OnPropertyChanged(nameof(MoveToAxisGroupCommand));
            }
        }

        public RelayCommand ComputeCommand
        {
            get => _computeCommand;
            private set
            {
                _computeCommand = value;
                OnPropertyChanged(nameof(ComputeCommand));
            }
        }

        public RelayCommand UpdateAnnotationsCommand
        {
            get => _updateAnnotationsCommand;
            private set
            {
                _updateAnnotationsCommand = value;
                OnPropertyChanged(nameof(UpdateAnnotationsCommand));
            }
        }

        public RelayCommand ZoomToYExtentsCommand
        {
            get => _zoomToYExtentsCommand;
            private set
            {
                _zoomToYExtentsCommand = value;
                OnPropertyChanged(nameof(ZoomToYExtentsCommand));
            }
        }

        public RelayCommand ZoomToExtentsCommand
        {
            get => _zoomToExtentsCommand;
            private set
            {
                _zoomToExtentsCommand = value;
                OnPropertyChanged(nameof(ZoomToExtentsCommand));
            }
        }

        public RelayCommand AddComputedChannelCommand
        {
            get => _addComputedChannelCommand;
            private set
            {
                _addComputedChannelCommand = value;
                OnPropertyChanged(nameof(AddComputedChannelCommand));
            }
        }

        public RelayCommand RemoveComputedChannelsCommand
        {
            get => _removeComputedChannelsCommand;
            private set
            {
                _removeComputedChannelsCommand = value;
                OnPropertyChanged(nameof(RemoveComputedChannelsCommand));
            }
        }

        public RelayCommand RenameCommand
        {
            get => _renameCommand;
            private set
            {
                _renameCommand = value;
                OnPropertyChanged(nameof(RenameCommand));
            }
        }

        /// <summary>
        /// The SciChart specific <see cref="TraceChartControl"/> used to display the actual trace graph on the UI. This will be set accordingly.
        /// </summary>
        public TraceChartControl TraceChartControl
        {
            // Lazy creation has two steps. If the control does not exist yet and the caller is not
            // on the UI thread, the getter first re-enters itself synchronously on the dispatcher
            // so the control is created there. After that it uses double-checked locking so that
            // only one TraceChartControl is ever built and bound to this view model. When
            // ApplicationDispatcher.Current is null, neither branch creates anything and the
            // getter returns null.
            get
            {
                if (_traceChartControl == null && ApplicationDispatcher.Current?.CheckAccess() == false)
                    ApplicationDispatcher.Current.Invoke(() => { _ = TraceChartControl; });

                if (_traceChartControl == null)
                {
                    lock (_traceChartControlCreationLock)
                    {
                        // A second check inside the lock covers the case where another thread
                        // created the control while this one waited for the lock.
                        if (_traceChartControl != null)
                            return _traceChartControl;

                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                        {
                            _traceChartControl = new TraceChartControl {DataContext = this};
                            // By the time this log call reads TraceChartControl the field is
                            // already set, so the getter returns it at once and does not recurse.
                            Messenger?.Logger?.Info(
                                $"TraceRecordWrapper initialised with Renderer: {TraceChartControl.RendererTyp}");
                        }
                        else
                        {
                            // The control is a WPF element and must be created on the dispatcher
                            // thread. Invoke blocks until creation has finished, so the return
                            // below sees the assigned field.
                            ApplicationDispatcher.Current?.Invoke(
                                () =>
                                {
                                    _traceChartControl = new TraceChartControl {DataContext = this};
                                    Messenger?.Logger?.Info(
                                        $"TraceRecordWrapper initialised with Renderer: {TraceChartControl.RendererTyp}");
                                });
                        }
                    }
                }

                return _traceChartControl;
            }
            // Lazy creation writes the field directly, so only explicit assignments through this
            // setter raise PropertyChanged.
            private set
            {
                _traceChartControl = value;
                OnPropertyChanged(nameof(TraceChartControl));
            }
        }

        /// <inheritdoc cref="ITraceRecord.Name" />
        public string DisplayName => TraceRecord?.Name;

        /// <summary>
        /// Fixed value for every instance; it does not depend on the record.
        /// </summary>
        public int OrderIndex => -1;

        public int ChannelId => 0;

        /// <summary>
        /// Searches pairwise for two channel items that can share an axis. Items that are already
        /// combined or are the X axis are skipped, and the search returns true at the first pair
        /// with an equal Unit (compared with Equals) and the same ValueType. For example, with [X
        /// axis, Voltage1 in V, Voltage2 in V], the X axis is skipped and Voltage1 matches
        /// Voltage2, so the result is true. With no channel items, or a null ContentViewModels, the
        /// result is false. The cost is quadratic in the number of channels.
        /// </summary>
        public bool CanCombineAxes
        {
            get
            {
                var channelViewModelList = ContentViewModels?
                    .Select(t => t as TraceRecordChannelViewModel)
                    .Where(x => x != null)
                    .ToList();
                if(channelViewModelList == null || !channelViewModelList.Any())
                    return false;
                for (var index = 0; index < channelViewModelList.Count; index++)
                {
                    var currentItem = channelViewModelList[index];
                    if (currentItem.IsCombined || currentItem.IsXAxis)
                        continue;
                    // The outer item's TraceRecordChannel is dereferenced directly, while the
                    // inner comparison uses null-conditional access.
                    var currentUnit = currentItem.TraceRecordChannel.Unit;
                    var currentValueType = currentItem.TraceRecordChannel.ValueType;
                    
                    for (var innerIndex = index + 1; innerIndex < channelViewModelList.Count; innerIndex++)
                    {
                        var innerItem = channelViewModelList[innerIndex];
                        if (innerItem.IsCombined || innerItem.IsXAxis)
                            continue;
                        if(Equals(innerItem.TraceRecordChannel?.Unit, currentUnit)&& 
                           innerItem.TraceRecordChannel?.ValueType == currentValueType)
                            return true;
                    }
                }

                return false;
            }
        }

        public bool CanAddToAxisGroup
        {
            get => AxisGroups.Count != 0 && AddToAxisGroupsCollection.Any();
        }

        public bool CanRemoveFromAxisGroup
        {
            get => AxisGroups.Count != 0 && CanRemoveSelectedTraceChannelFromGroup();
        }

        public bool CanMoveFromOneToAnotherAxisGroup
        {
            get => AxisGroups.Count != 0 && MoveToAnotherAxisGroupCollection.Any();
        }

        /// <summary>
        /// Recomputed from the current selection on every read; CanAddToAxisGroup enumerates it
        /// through Any().
        /// </summary>
        public IEnumerable<TraceRecordChannelViewModel> AddToAxisGroupsCollection
        {
            get => FindTargetAxisGroupsForSelectedUngroupedChannels();
        }

        /// <summary>
        /// Also recomputed on every read, so CanMoveFromOneToAnotherAxisGroup always reflects the
        /// current selection.
        /// </summary>
        public IEnumerable<TraceRecordChannelViewModel> MoveToAnotherAxisGroupCollection
        {
            get => FindTargetAxisGroupsForSelectedGroupedChannels();
        }

        public bool CanSplitAxes
        {
            // True as soon as any channel item is combined; a null ContentViewModels yields false
            // instead of throwing.
            get => ContentViewModels?.Any(contentItem =>
                       (contentItem as TraceRecordChannelViewModel)?.IsCombined == true) == true;
        }

        public ObservableCollection<TraceRecordContentItemViewModel> ContentViewModels
        {
            // The constructor replaces this with the collection returned by CreateContentItems,
            // which ContentList and ListCount then read.
            get => _contentViewModels;
            private set
            {
                _contentViewModels = value;
                OnPropertyChanged(nameof(ContentViewModels));
            }
        }

        /// <summary>
        /// Describes the date and time on which this <see cref="TraceRecordViewModel"/> was created on UI side. This is important for record ordering / grouping.
        /// </summary>
        public DateTime UiCreationDate { get; }

        /// <inheritdoc cref="INeedMessenger.Messenger" />
        public IMessenger Messenger
        {
            // Every assignment, including null or the same instance, first deregisters the
            // previous messenger and then registers the new one, so handlers follow the current
            // instance.
            get => _messenger;
            set
            {
                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(_messenger);
            }
        }

        /// <inheritdoc cref="IsHeaderMarker.IsHeader" />
        public bool IsHeader => true;

        /// <inheritdoc cref="IsHeaderMarker.Header" />
        public IListGroupingControlHeader Header => _header ??(_header = new TraceRecordViewModelHeader(this));

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }
        
        /// <summary>
        /// Fixed to false for every instance.
        /// </summary>
        public bool ShowNotification => false;

        /// <inheritdoc cref="IsHeaderMarker.ContentList" />
        public IEnumerable<IsHeaderContentMarker> ContentList { get => ContentViewModels;  }
        
        public int ListCount => ContentList.Count();

        /// <summary>
        /// The name of this <see cref="T:Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels.TraceRecordViewModel"/>.
        /// </summary>
        public string Name
        {
            get => TraceRecord?.Name;
            // With no record, the setter raises only the Name notification and stores nothing. An
            // ordinally equal name is ignored. Otherwise the record is renamed, the
            // TraceRecordNameUpdated message carries the old and new names, and both Name and
            // DisplayName notify. For example, renaming "Run1" to "Run2" sends ("Run1", "Run2") at
            // Info level.
            private set
            {
                if (TraceRecord == null)
                {
                    OnPropertyChanged(nameof(Name));
                    return;
                }

                var oldName = TraceRecord.Name;
                if (string.Equals(oldName, value, StringComparison.Ordinal))
                    return;
                TraceRecord.Name = value;
                Messenger?.Send(
                    CommonMessageTypeDefines.TraceRecordNameUpdated,
                    this,
                    new DataMessageArgs<(string oldName, string newName)>(
                        (oldName, value),
                        LoggingLevel.Info,
                        "Trace record name renamed"));

                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Starts true, so the side bar is allowed until a caller turns it off.
        /// </summary>
        private bool _canShowTestAppCustomViewSideBar = true;

        public bool CanShowTestAppCustomViewSideBar
        {
            get => _canShowTestAppCustomViewSideBar;
            set
            {
                _canShowTestAppCustomViewSideBar = value;
                OnPropertyChanged(nameof(CanShowTestAppCustomViewSideBar));
            }
        }

        /// <inheritdoc cref="ITraceRecord.RecordingDateTime"/>
        public DateTime RecordingDateTime => TraceRecord?.RecordingDateTime ?? DateTime.MinValue;


        /// <inheritdoc cref="ITraceRecord.CreationDateTime"/>
        public DateTime CreationDateTime => TraceRecord?.CreationDateTime ?? DateTime.MinValue;

        /// <summary>
        /// Returns the backing list as it is; the constructor does not assign it, so it stays null
        /// until some other code sets it.
        /// </summary>
        public IEnumerable<IRenderableSeriesViewModel> AllRenderableSeriesViewModels => _allRenderableSeriesViewModels;

        /// <summary>
        /// Get-only and fixed by the constructor; it may be null when no handler was passed.
        /// </summary>
        public IDropTarget DropHandler { get; }

        /// <inheritdoc cref="SciChart.Charting.Visuals.SciChartSurface.RenderableSeries" />
        public ObservableCollection<IRenderableSeriesViewModel> RenderableSeriesViewModels
        {
            get => _renderableSeriesViewModels;
            set
            {
                _renderableSeriesViewModels = value;
                OnPropertyChanged(nameof(RenderableSeriesViewModels));
            }
        }

        /// <inheritdoc cref="SciChart.Charting.Visuals.SciChartSurface.XAxis" />
        public IAxisViewModel XAxis
        {
            get => _xAxis;
            set
            {
                _xAxis = value;
                OnPropertyChanged(nameof(XAxis));
            }
        }

        /// <summary>
        /// Is fired once the IsExpanded property has changed.
        /// </summary>
        public event EventHandler ExpandedChanged;

        /// <summary>
        /// Sets the IsExpanded without updating the second list.
        /// </summary>
        public void SetIsExpandedWithoutUpdate(bool isExpanded)
        {
            IsExpanded = isExpanded;
        }

        /// <summary>
        /// Is fired once the <see cref="T:Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels.TraceRecordViewModel"/> is removed.
        /// </summary>
        public event EventHandler<RemoveTraceRecordViewModelEventArgs> Removed;

        /// <summary>
        /// Is fired once a new <see cref="T:Zallevia.Commissioning.Modules.Trace.Interfaces.ITraceRecordXaxis"/> is set. This is important for grouping.
        /// </summary>
        public event EventHandler<EventArgs> XAxisChanged;

        /// <summary>
        /// Is fired once the signals of the nested <see cref="T:Zallevia.Commissioning.Modules.Trace.Interfaces.TraceRecord"/> have changed.
        /// </summary>
        public event EventHandler SignalsChanged;

        /// <summary>
        /// Guards only the lazy creation inside the TraceChartControl getter; it must be
        /// initialised before that getter first runs, which field initialisers ensure.
        /// </summary>
        private readonly object _traceChartControlCreationLock = new object();


        /// <summary>
        /// Builds "&lt;DisplayName&gt; - &lt;view name&gt;". For example, record "Run1" with view
        /// "Overview" gives "Run1 - Overview". A null DisplayName interpolates as an empty string,
        /// giving " - Overview", and a null customView throws a NullReferenceException.
        /// </summary>
        public string GetDeviceViewIdentifier(TraceRecordCustomViewViewModel customView)
        {
            return $"{DisplayName} - {customView.Name}";
        }

        private readonly object _traceResultsLock = new object();
        /// <summary>
        /// The viewport manager starts in free zoom mode.
        /// </summary>
        private ZalleviaViewPortManager _viewportManager = new ZalleviaViewPortManager { ZoomMode = ZoomMode.Free };

        /// <summary>
        /// Zoom events are unsubscribed before base disposal, so the ZoomHistoryManager handler
        /// hooked in the constructor is removed before the base class releases anything.
        /// </summary>
        protected override void DisposeUnmanaged()
        {
            UnsubscribeForZoomEvent();
            base.DisposeUnmanaged();
        }
    }
}
