/*
 * Backs a trace diagnosis page: it starts and reads device traces, lists stored trace results as
 * wrappers with their channels, and switches between a list-based Default mode and an OverPlot
 * mode that shows only the latest over-plot result. Device state comes from two abstract parameter
 * wrappers. Their changes re-evaluate whether the Start and Read commands can run, and the logic
 * layer is reached through LogicRequestDelegate. Messenger notifications about added, removed,
 * selected and over-plot results are marshalled to the dispatcher and kept in step with
 * TraceResultWrappers, AllTraceChannelResultWrappers and SelectedTraceResultWrapper. ResumeAsync
 * builds that state through Init and SuspendAsync tears it down through Cleanup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    public abstract class TraceVisualisationPageViewModel : BasePageViewModel
    {
        #region Events

        /// <summary>
        /// Raised by OnSeriesSelectionChanged when a chart line of the selected trace is selected
        /// or deselected, carrying the line's Tag as the added or removed item.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SeriesSelectionChanged;

        #endregion Events

        #region Fields

        /// <summary>
        /// Backing field of ReadTraceCommand; whether it can run depends on ReadTraceCanExecute and
        /// on the _isReading flag.
        /// </summary>
        private RelayCommand _readTraceCommand;
        private RelayCommand _startTraceCommand;

        /// <summary>
        /// The chart and table selection flags are kept mutually exclusive by their setters; the
        /// visible state also requires AreTraceRecordingsAvailable.
        /// </summary>
        private bool _isChartVisibleSelected;
        private bool _isTableVisibleSelected;
        private TraceResultWrapper _selectedTraceResultWrapper;
        /// <summary>
        /// The list of wrapped trace results in Default mode; it is null between Cleanup and the
        /// next Init.
        /// </summary>
        private ObservableCollection<TraceResultWrapper> _traceResultWrappers;
        /// <summary>
        /// Flat list of the channel items of every wrapper in TraceResultWrappers, kept in step by
        /// InitTraceResult, CleanupTraceResult and ContentItemsOnCollectionChanged.
        /// </summary>
        private ObservableCollection<IsHeaderContentMarker> _allTraceChannelResultWrappers;
        private RelayCommand _importTraceRecordingAsCsvFileCommand;
        /// <summary>
        /// Guards structural changes to TraceResultWrappers and AllTraceChannelResultWrappers, and
        /// the snapshot taken before deletions, because imports and removals run off the dispatcher
        /// thread.
        /// </summary>
        private readonly object _traceResultsLock = new object();
        private TraceMode _traceMode;
        /// <summary>
        /// Starts as Auto and is fixed to 0 or 250 pixels by TraceModeUpdate once the page has been
        /// initialised.
        /// </summary>
        private GridLength _splitterPosition = GridLength.Auto;

        /// <summary>
        /// True from the moment a read is requested until the logic layer's completion callback
        /// runs, so the Read command stays disabled meanwhile.
        /// </summary>
        private bool _isReading;

        #endregion Fields

        /// <summary>
        /// Builds the commands and selects the chart view by default; the collections are created
        /// later, by Init during ResumeAsync.
        /// </summary>
        public TraceVisualisationPageViewModel()
        {
            AddOverPlotTraceResultToListCommand = new RelayCommand(AddOverPlotTraceResultToList);

            ImportTraceRecordingAsCsvFileCommand = new RelayCommand(ImportTraceRecordingAsCsvFileTask);
            ReadTraceCommand = new RelayCommand(o =>
            {
                // Set before the command is re-evaluated, so ReadTraceCanExecute already returns
                // false and a second read cannot start while the first is in flight.
                this._isReading = true;

                // If an old result exists, read command would overwrite it.
                // Ignore result if it exists, so in the end, the user
                // can select a trace.
                LogicRequestDelegate?.Invoke()?.TraceResultManager.IgnoreNextResult(false);

                ReadTraceCommand?.InvalidateCanExecute();

                // The callback clears the flag and re-evaluates the command, which enables Read
                // again once the device read has finished, whatever its result.
                LogicRequestDelegate?.Invoke()?.ReadTraceResultFromDeviceAsync((result =>
                {
                    this._isReading = false;
                    ReadTraceCommand?.InvalidateCanExecute();
                }));
            }, ReadTraceCanExecute);
            StartTraceCommand = new RelayCommand(o =>
            {
                LogicRequestDelegate?.Invoke()?.StartTraceOnDevice();
                // Starting a trace changes the tooltip text, so the binding is refreshed straight
                // away instead of waiting for the status parameter to change.
                OnPropertyChanged(nameof(StartTraceToolTip));
            }, StartTraceCanExecute);
            // Setting the chart flag to true also forces the table flag to false; the next line
            // sets it explicitly as well.
            IsChartVisibleSelected = true;
            IsTableVisibleSelected = false;
        }

        /// <summary>
        /// Copies the most recent over-plot result into the stored trace list, so that it survives
        /// a switch back to Default mode.
        /// </summary>
        private void AddOverPlotTraceResultToList(object obj)
        {
            LogicRequestDelegate?.Invoke()?.TraceResults?.CopyLastOverPlotResultToTraceResultList();
        }

        /// <summary>
        /// Read is allowed only when the device is online, the overall status equals the idle
        /// entry, the end time stamp read as long is greater than 0 and no read is pending. For
        /// example, online, idle and time stamp 0 gives false, and a missing TraceEndTimeStamp also
        /// gives false because the lifted comparison with null is false.
        /// </summary>
        private bool ReadTraceCanExecute()
        {
            if (IsOnline && Equals((EnumEntry)OverallTraceStatus?.ObjectValue, TraceStateIdleEnumEntry) && TraceEndTimeStamp?.GetAs<long>() > 0)
            {  
                return !this._isReading;
            }
            return false;
        }

        /// <summary>
        /// Start is allowed only while online and idle; a missing status value compares unequal to
        /// the idle entry and so disables the command.
        /// </summary>
        private bool StartTraceCanExecute()
        {
            if (IsOnline)
            {
                return Equals((EnumEntry)OverallTraceStatus?.ObjectValue, TraceStateIdleEnumEntry);
            }
            return false;
        }

        /// <summary>
        /// Any status other than the idle entry, including a missing status, counts as running.
        /// </summary>
        public bool TraceIsRunning
        {
            get { return !Equals((EnumEntry)OverallTraceStatus?.ObjectValue, TraceStateIdleEnumEntry); }
        }

        /// <summary>
        /// Runs the import on a worker thread so the blocking wait on the file dialog does not hold
        /// the dispatcher; the continuation passes only faulted tasks to TaskExceptionHandler.
        /// </summary>
        private void ImportTraceRecordingAsCsvFileTask(object x)
        {
            Task.Run(() =>
            {
                ImportTraceRecordingAsCsvFileAsync();
            }).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        #region Trace Start

        /// <summary>
        /// The status value that the derived page treats as idle; every Start, Read and running
        /// check compares OverallTraceStatus against this entry.
        /// </summary>
        protected abstract EnumEntry TraceStateIdleEnumEntry { get; }

        /// <summary>
        /// The attribute ties this command to the method addresses a derived class supplies through
        /// ReadTraceCommandMethodAddresses.
        /// </summary>
        [RequiresMethods(RequiresMethodsAttributeType.All, nameof(ReadTraceCommandMethodAddresses))]
        public RelayCommand ReadTraceCommand
        {
            get => _readTraceCommand;
            private set
            {
                _readTraceCommand = value;
                OnPropertyChanged(nameof(ReadTraceCommand));
            }
        }

        public RelayCommand StartTraceCommand
        {
            get => _startTraceCommand;
            set
            {
                _startTraceCommand = value;
                OnPropertyChanged(nameof(StartTraceCommand));
            }
        }

        /// <summary>
        /// Shows the active-trace text whenever the status is not the idle entry, and the start
        /// text otherwise; it is refreshed from OnToolParameterWrapperChanged,
        /// HandlePropertyChanges and the Start command.
        /// </summary>
        public string StartTraceToolTip
        {
            get
            {
                if ( !Equals((EnumEntry)OverallTraceStatus?.ObjectValue, TraceStateIdleEnumEntry) )
                {
                    return Translation.MenuViewTraceIsActiveTraceText;
                }

                return Translation.TraceVisualisationTraceResultStartTrace;
            }
        }

        /// <summary>
        /// Recordings count as available when the list has any wrapper, or in OverPlot mode when a
        /// selected wrapper exists even if the list is empty.
        /// </summary>
        public bool AreTraceRecordingsAvailable
        {
            get { return TraceResultWrappers?.Any() == true || (SelectedTraceResultWrapper != null && TraceMode == TraceMode.OverPlot); }
        }

        public bool IsChartVisible
        {
            get
            {
                return AreTraceRecordingsAvailable && IsChartVisibleSelected;
            }
        }

        public bool IsTableVisible
        {
            get { return AreTraceRecordingsAvailable && IsTableVisibleSelected; }
        }

        /// <summary>
        /// The mode is not stored here: the getter reads the logic layer's TraceResultManager and
        /// falls back to the enum default when no manager is reachable.
        /// </summary>
        public TraceMode TraceMode
        {
            get
            {
                return LogicRequestDelegate?.Invoke()?.TraceResultManager?.TraceMode ?? default(TraceMode);
            }
            set
            {
                // Captured once so the dialog callbacks below write to the same manager that was
                // checked for null.
                var traceResultManager = LogicRequestDelegate?.Invoke()?.TraceResultManager;

                if (traceResultManager == null)
                {
                    return;
                }

                if (TraceMode == value)
                {
                    return;
                }

                // Entering OverPlot asks for confirmation first; the manager's mode changes only
                // when the dialog returns a non-cancel button.
                if (value == TraceMode.OverPlot)
                {
                    Messenger?.SendRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog,
                        new RequestMessageBoxMessageArgs(
                            Translation.TraceVisualisationTraceModeChangedToOverPlotModeMessageHeaderText,
                            Translation.TraceVisualisationTraceModeChangedToOverPlotModeMessageText,
                            DialogIcon.Warning, DialogButtons.OkCancel,
                            (button =>
                            {
                                if (!button.IsCancel)
                                {
                                    traceResultManager.TraceMode = value;
                                }
                                else
                                {
                                    // On cancel the stored mode is unchanged, so raising the
                                    // change notification makes the bound control read the old
                                    // mode back.
                                    OnPropertyChanged(nameof(TraceMode));
                                }
                            }), LoggingLevel.Debug, "Show simple trace display change dialog"));
                }
                else if (value == TraceMode.Default)
                {
                    // Leaving OverPlot warns only when the current over-plot result is not in the
                    // stored list, as reported by IsOverPlotTraceResultInList; otherwise the
                    // switch is made at once.
                    if (!IsOverPlotTraceResultInList)
                    {
                        Messenger?.SendRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog,
                            new RequestMessageBoxMessageArgs(
                                Translation.TraceVisualisationTraceModeChangedToDefaultModeUnstoredResultMessageHeaderText,
                                Translation.TraceVisualisationTraceModeChangedToDefaultModeUnstoredResultMessageText,
                                DialogIcon.Warning, DialogButtons.YesNoCancel,
                                (button =>
                                {
                                    if (!button.IsCancel)
                                    {
                                        traceResultManager.TraceMode = value;

                                        // Choosing the first button of the YesNoCancel set also
                                        // copies the last over-plot result into the list after the
                                        // mode has changed; any other non-cancel button switches
                                        // without copying.
                                        if (Equals(button, DialogButtons.YesNoCancel.FirstOrDefault()))
                                        {
                                            LogicRequestDelegate?.Invoke()?.TraceResults
                                                ?.CopyLastOverPlotResultToTraceResultList();
                                        }
                                    }
                                    else
                                    {
                                        OnPropertyChanged(nameof(TraceMode));
                                    }
                                }), LoggingLevel.Debug, "Show default trace display change dialog"));
                    }
                    else
                    {
                        traceResultManager.TraceMode = value;
                    }
                }
                else
                {
                    traceResultManager.TraceMode = value;
                }

                // Reads TraceMode back from the manager, so the selected wrapper gets whatever
                // mode is stored at this point, which is still the old one while a confirmation
                // dialog is open.
                if (this._selectedTraceResultWrapper != null)
                {
                    this._selectedTraceResultWrapper.TraceMode = TraceMode;
                }
            }
        }

        /// <summary>
        /// Setting true forces the table flag to false. That nested setter does not recurse,
        /// because it is given false. Setting false leaves the other flag untouched, so both may be
        /// false.
        /// </summary>
        public bool IsChartVisibleSelected
        {
            get => _isChartVisibleSelected;
            set
            {
                _isChartVisibleSelected = value;
                if ( value )
                {
                    IsTableVisibleSelected = false;
                }

                OnPropertyChanged(nameof(IsChartVisibleSelected));
                OnPropertyChanged(nameof(IsChartVisible));
                OnPropertyChanged(nameof(IsTableVisible));
            }
        }

        public bool IsTableVisibleSelected
        {
            get => _isTableVisibleSelected;
            set
            {
                _isTableVisibleSelected = value;
                if ( value )
                {
                    IsChartVisibleSelected = false;
                }

                OnPropertyChanged(nameof(IsTableVisibleSelected));
                OnPropertyChanged(nameof(IsTableVisible));
                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>
        /// Switching selection moves the event subscription and IsSelected flag from the old
        /// wrapper to the new one, pushes the choice to the logic layer in Default mode and
        /// prepares chart data on first use.
        /// </summary>
        public TraceResultWrapper SelectedTraceResultWrapper
        {
            get { return _selectedTraceResultWrapper; }
            set
            {
                // Assigning the wrapper that is already selected does nothing, so a repeated
                // assignment from the messenger handlers causes no new subscription or disposal.
                if (Equals(value, this._selectedTraceResultWrapper))
                {
                    return;
                }

                if (this._selectedTraceResultWrapper != null)
                {
                    this._selectedTraceResultWrapper.SeriesSelectionChanged -= OnSeriesSelectionChanged;
                    this._selectedTraceResultWrapper.IsSelected = false;
                }

                // Over-plot wrappers are created on demand by Init, TraceModeUpdate and
                // OnLastOverPlotTraceResultChanged and are not held in TraceResultWrappers, so the
                // one being replaced is disposed here.
                if (this._selectedTraceResultWrapper is OverPlotTraceResultWrapper)
                {
                    this._selectedTraceResultWrapper.Dispose();
                }

                this._selectedTraceResultWrapper = value;

                if (this._selectedTraceResultWrapper != null)
                {
                    var trace = LogicRequestDelegate?.Invoke()?.TraceResults;
                    // Only Default mode reports the selection back to the logic layer; in OverPlot
                    // mode the shown wrapper is the latest over-plot result and not a list entry.
                    if (trace != null && TraceMode == TraceMode.Default)
                    {
                        trace.SelectedTraceResult = SelectedTraceResultWrapper.TraceResult;
                    }

                    this._selectedTraceResultWrapper.SeriesSelectionChanged += OnSeriesSelectionChanged;
                    this._selectedTraceResultWrapper.IsSelected = true;

                    if (!this._selectedTraceResultWrapper.IsChartInitialised)
                    {
                        // https://github.com/ABTSoftware/SciChart.Issues/issues/1896
                        // Initialising chart data must run via dispatcher thread context.
                        if (ApplicationDispatcher.Current?.CheckAccess() ?? false )
                        {
                            this._selectedTraceResultWrapper.InitChartData();
                        }
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(this._selectedTraceResultWrapper.InitChartData);
                        }
                    }

                    this._selectedTraceResultWrapper.TraceMode = TraceMode;
                }

                OnPropertyChanged("SelectedTraceResultWrapper");
                // An empty property name tells WPF bindings that every property may have changed,
                // which refreshes the derived visibility, availability and message properties at
                // once.
                OnPropertyChanged(string.Empty);

                this._selectedTraceResultWrapper?.InvalidateCommands();
            }
        }

        public ObservableCollection<IsHeaderContentMarker> AllTraceChannelResultWrappers
        {
            get => _allTraceChannelResultWrappers;
            set
            {
                _allTraceChannelResultWrappers = value;
                OnPropertyChanged(nameof(AllTraceChannelResultWrappers));
            }
        }

        public RelayCommand ImportTraceRecordingAsCsvFileCommand
        {
            get { return _importTraceRecordingAsCsvFileCommand; }
            private set
            {
                _importTraceRecordingAsCsvFileCommand = value;
                OnPropertyChanged(nameof(ImportTraceRecordingAsCsvFileCommand));
            }
        }

        /// <summary>
        /// The attribute names OnToolParameterWrapperChanged as the change handler for this
        /// parameter wrapper.
        /// </summary>
        [PropertyChangedEventHandler(nameof(OnToolParameterWrapperChanged))]
        protected abstract ToolParameterWrapper OverallTraceStatus
        {
            get; set;
        }

        [PropertyChangedEventHandler(nameof(OnToolParameterWrapperChanged))]
        protected abstract ToolParameterWrapper TraceEndTimeStamp
        {
            get; set;
        }

        #endregion

        /// <summary>
        /// Reacts only to value changes, meaning an empty property name or "ObjectValue". A status
        /// change re-evaluates both commands and refreshes the tooltip and running flag, while a
        /// time stamp change affects only Read.
        /// </summary>
        private void OnToolParameterWrapperChanged(Object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName != string.Empty) && (e.PropertyName != "ObjectValue"))
            {
                return;
            }

            if (sender == OverallTraceStatus)
            {
                ReadTraceCommand?.InvalidateCanExecute();
                StartTraceCommand?.InvalidateCanExecute();
                OnPropertyChanged(nameof(StartTraceToolTip));
                OnPropertyChanged(nameof(TraceIsRunning));
            }
            else if (sender == TraceEndTimeStamp)
            {
                ReadTraceCommand?.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Mirrors the list selection onto the chart: each line series whose tagged item is in
        /// selectedItems is selected and the others are cleared. The same is done for trigger
        /// annotations. Among the selected channel items the one with the latest SelectionTimeStamp
        /// becomes the anchor that drives axis highlighting and the grid.
        /// </summary>
        public void SelectTraceChannelResultWrappers(ObservableCollection<object> selectedItems)
        {
            if (SelectedTraceResultWrapper?.AllRenderableSeriesViewModels != null)
            {
                // This query is lazy and is enumerated again by each Contains call in the loop
                // below.
                var traceChannelResultWrapper = selectedItems.Where(x => x is TraceChannelResultWrapper)
                    .Cast<TraceChannelResultWrapper>();
                var anchorSelectedChannelItem = (TraceResultContentItemWrapper)null;
                foreach (var series in SelectedTraceResultWrapper.AllRenderableSeriesViewModels)
                {
                    if (series is LineRenderableSeriesViewModel line)
                    {
                        if (line.Tag is TraceResultContentItemWrapper traceResultContentItemWrapper )
                        {
                            if ( traceChannelResultWrapper.Contains(traceResultContentItemWrapper))
                            {
                                line.IsSelected = true;
                                traceResultContentItemWrapper.IsSelected = true;
                            }
                            else
                            {
                                line.IsSelected = false;
                                traceResultContentItemWrapper.IsSelected = false;
                            }

                            // The anchor keeps the most recently selected item: with selected
                            // items stamped 5 and 9, the first becomes the anchor and is then
                            // replaced by the one stamped 9.
                            if (anchorSelectedChannelItem == null && traceResultContentItemWrapper.IsSelected)
                            {
                                anchorSelectedChannelItem = traceResultContentItemWrapper;
                            }
                            else if (anchorSelectedChannelItem != null && traceResultContentItemWrapper.IsSelected)
                            {
                                if (anchorSelectedChannelItem.SelectionTimeStamp <
                                    traceResultContentItemWrapper.SelectionTimeStamp)
                                {
                                    anchorSelectedChannelItem = traceResultContentItemWrapper;
                                }
                            }
                        }

                        SelectedTraceResultWrapper.InvalidateCommands();
                    }
                }

                // Axis highlighting is updated only when the anchor is a combined channel; the
                // grid update below also runs with a null anchor.
                if ( anchorSelectedChannelItem is TraceChannelResultWrapper traceChannelResultWrapperAnchor && traceChannelResultWrapperAnchor.IsCombined )
                {
                    traceChannelResultWrapperAnchor.UpdateAxisHighlighting();
                }

                SelectedTraceResultWrapper.UpdateGrid(anchorSelectedChannelItem as TraceChannelResultWrapper);
            }

            if (SelectedTraceResultWrapper?.AnnotationViewModels != null)
            {
                var triggerResultWrapperList = selectedItems.Where(x => x is ITraceTriggerResultWrapper)
                    .Cast<ITraceTriggerResultWrapper>().ToList();

                foreach (var annotation in SelectedTraceResultWrapper.AnnotationViewModels)
                {
                    if (annotation is TriggerLineAnnotationViewModel triggerAnnotation)
                    {
                        if (triggerAnnotation.TraceTriggerResultWrapper is TraceResultContentItemWrapper
                            traceResultContentItemWrapper)
                        {
                            if (triggerResultWrapperList.Contains(triggerAnnotation.TraceTriggerResultWrapper))
                            {
                                triggerAnnotation.IsSelected = true;
                                traceResultContentItemWrapper.IsSelected = true;
                            }
                            else
                            {
                                triggerAnnotation.IsSelected = false;
                                traceResultContentItemWrapper.IsSelected = false;
                            }
                        }

                        // Highlight runs for every trigger annotation, selected or not, so
                        // deselected ones drop their highlighting as well.
                        triggerAnnotation.Highlight();

                        SelectedTraceResultWrapper.InvalidateCommands();
                    }
                }
            }
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        public ObservableCollection<TraceResultWrapper> TraceResultWrappers
        {
            get { return _traceResultWrappers; }
            set
            {
                _traceResultWrappers = value;
                OnPropertyChanged(nameof(TraceResultWrappers));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            }
        }

        public string PageInitialisationMessage => SelectedTraceResultWrapper?.PageInitialisationMessage;


        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        /// <summary>
        /// Cleanup touches bound collections, so it is queued on the dispatcher instead of running
        /// on the caller's thread.
        /// </summary>
        protected override void SuspendAsync()
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                Cleanup();
            });
        }

        /// <summary>
        /// Removes the five handlers added in RegisterMessenger before the base class deregisters,
        /// the reverse of the registration order.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<DataMessageArgs<ITraceResult>>(MessageTypeDefines.TraceResultAdded,
                OnTraceResultAdded);
            Messenger?.Deregister<DataMessageArgs<ITraceResult>>(MessageTypeDefines.TraceResultRemoved,
                OnTraceResultRemoved);
            Messenger?.Deregister<DataMessageArgs<ITraceResult>>(MessageTypeDefines.LastOverPlotTraceResultChanged,
                OnLastOverPlotTraceResultChanged);
            Messenger?.Deregister<DataMessageArgs<ITraceResult>>(MessageTypeDefines.SelectedTraceResultChanged,
                OnSelectedTraceResultChanged);
            Messenger?.Deregister<DataMessageArgs<TraceMode>>(MessageTypeDefines.TraceModeChanged,
                OnTraceModeChanged);

            base.DeregisterMessenger();
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            Messenger?.Register<DataMessageArgs<ITraceResult>>(MessageTypeDefines.TraceResultAdded, OnTraceResultAdded);
            Messenger?.Register<DataMessageArgs<ITraceResult>>(MessageTypeDefines.TraceResultRemoved,
                OnTraceResultRemoved);
            Messenger?.Register<DataMessageArgs<ITraceResult>>(MessageTypeDefines.LastOverPlotTraceResultChanged,
                OnLastOverPlotTraceResultChanged);
            Messenger?.Register<DataMessageArgs<ITraceResult>>(MessageTypeDefines.SelectedTraceResultChanged,
                OnSelectedTraceResultChanged);
            Messenger?.Register<DataMessageArgs<TraceMode>>(MessageTypeDefines.TraceModeChanged, OnTraceModeChanged);
        }

        /// <summary>
        /// Without a logic delegate there is nothing to read, so resuming leaves the page empty.
        /// </summary>
        protected override void ResumeAsync()
        {
            if (LogicRequestDelegate == null)
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                // The import command is created again because Cleanup sets it to null on suspend.
                ImportTraceRecordingAsCsvFileCommand =
                    new RelayCommand(x => { Task.Run(() => { ImportTraceRecordingAsCsvFileAsync(); }); });

                // Init rebuilds the wrappers and selection from the logic layer; the
                // initialisation message of the selected wrapper is then logged at debug level.
                Init();

                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new TextMessageArgs(PageInitialisationMessage, LoggingLevel.Debug, PageInitialisationMessage));
            });
        }

        /// <summary>
        /// Keeps AllTraceChannelResultWrappers in step when a wrapper's channel items change; only
        /// items that are both ITraceChannelResultWrapper and IsHeaderContentMarker are added or
        /// removed.
        /// </summary>
        private void ContentItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    if ((oldItem as ITraceChannelResultWrapper) is IsHeaderContentMarker traceChannelResultWrapper)
                    {
                        AllTraceChannelResultWrappers.Remove(traceChannelResultWrapper);
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (var newItem in e.NewItems)
                {
                    if ((newItem as ITraceChannelResultWrapper) is IsHeaderContentMarker traceChannelResultWrapper)
                    {
                        AllTraceChannelResultWrappers.Add(traceChannelResultWrapper);
                    }
                }
            }
        }

        /// <summary>
        /// Cleans up each wrapper over a copied list, because CleanupTraceResult removes entries
        /// from TraceResultWrappers while it runs.
        /// </summary>
        private void Cleanup()
        {
            if (TraceResultWrappers == null)
            {
                return;
            }

            foreach (var traceResultWrapper in TraceResultWrappers.ToList())
            {
                CleanupTraceResult(traceResultWrapper);
            }

            // Clearing the selection first unsubscribes the selected wrapper and disposes it when
            // it is an over-plot wrapper, before the collections are dropped.
            SelectedTraceResultWrapper = null;
            lock (this._traceResultsLock)
            {
                TraceResultWrappers = null;
                AllTraceChannelResultWrappers = null;
            }
            ImportTraceRecordingAsCsvFileCommand = null;
        }

        /// <summary>
        /// Unsubscribes before disposing, then removes the wrapper's channel items from the flat
        /// list and the wrapper from the list under the lock; AllTraceChannelResultWrappers must be
        /// non-null here, as Init leaves it.
        /// </summary>
        private void CleanupTraceResult(TraceResultWrapper traceResultWrapper)
        {
            if (traceResultWrapper == null)
            {
                return;
            }

            traceResultWrapper.ContentItems.CollectionChanged -= ContentItemsOnCollectionChanged;
            traceResultWrapper.Removed -= OnRemovedTraceResultWrapper;
            traceResultWrapper.Dispose();

            lock (this._traceResultsLock)
            {
                foreach (var traceChannelResultWrapper in traceResultWrapper.ContentItems)
                {
                    AllTraceChannelResultWrappers.Remove(traceChannelResultWrapper);
                }

                TraceResultWrappers?.Remove(traceResultWrapper);
            }
        }

        /// <summary>
        /// Creates the collections when missing, wraps every trace result from the logic layer and
        /// then chooses the selection by mode. In Default mode it picks the logic layer's selected
        /// result, or the last wrapper when none is selected. In OverPlot mode it picks a new
        /// wrapper for the latest over-plot result, or none.
        /// </summary>
        private void Init()
        {
            if (TraceResultWrappers == null)
            {
                TraceResultWrappers = new ObservableCollection<TraceResultWrapper>();
            }

            if (AllTraceChannelResultWrappers == null)
            {
                AllTraceChannelResultWrappers = new ObservableCollection<IsHeaderContentMarker>();
            }

            var traceResults = LogicRequestDelegate?.Invoke()?.TraceResults;
            var traceResultList = traceResults?.TraceResultList;

            if (traceResultList != null && traceResultList.Any())
            {
                foreach (var traceResult in traceResultList)
                {
                    InitTraceResult(traceResult);
                }
            }

            lock (this._traceResultsLock)
            {
                if (traceResults != null && TraceMode == TraceMode.Default)
                {
                    if (traceResults.SelectedTraceResult != null)
                    {
                        SelectedTraceResultWrapper = TraceResultWrappers?.FirstOrDefault(x =>
                            Equals(x.TraceResult, traceResults.SelectedTraceResult));
                    }
                    else
                    {
                        SelectedTraceResultWrapper = TraceResultWrappers?.LastOrDefault();
                    }
                }
                else if (traceResults != null && TraceMode == TraceMode.OverPlot)
                {
                    var traceResult = LogicRequestDelegate?.Invoke()?.TraceResults?.LastOverPlotResult;
                    if (traceResult != null)
                    {
                        SelectedTraceResultWrapper = new OverPlotTraceResultWrapper(traceResult, HostDialogService, TranslationContainer);
                    }
                    else
                    {
                        SelectedTraceResultWrapper = null;
                    }
                }
                else
                {
                    SelectedTraceResultWrapper = null;
                }
            }

            OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            OnPropertyChanged(nameof(TraceResultWrappers));

            // TraceModeUpdate sets the splitter width for the mode and applies the same selection
            // rules again.
            TraceModeUpdate();
        }

        /// <summary>
        /// Each wrapper is subscribed to Removed and ContentItems changes before its existing
        /// channel items are copied into the flat list, so later changes to its channels are
        /// mirrored too.
        /// </summary>
        private void InitTraceResult(ITraceResult traceResult)
        {
            if (traceResult == null)
            {
                return;
            }

            var traceResultWrapper = new TraceResultWrapper(traceResult, HostDialogService, TranslationContainer)
            {
                Messenger = Messenger
            };
            traceResultWrapper.Removed += OnRemovedTraceResultWrapper;
            traceResultWrapper.ContentItems.CollectionChanged += ContentItemsOnCollectionChanged;

            lock (this._traceResultsLock)
            {
                foreach (var traceChannelResultWrapper in traceResultWrapper.ContentItems)
                {
                    AllTraceChannelResultWrappers.Add(traceChannelResultWrapper);
                }

                TraceResultWrappers?.Add(traceResultWrapper);
            }
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Handles property changes in the base page; in the branch for other names, undocking the
        /// page and a change named "OverallTraceStatus" re-evaluate the Start command, and the
        /// latter also refreshes the tooltip.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
            if ((propertyName == string.Empty ) || (propertyName == "ObjectValue"))
            {
                switch (propertyName)
                {
                    case "OverallTraceStatus":
                        ReadTraceCommand?.InvalidateCanExecute();
                        break;
                    case "TraceEndTimeStamp":
                        ReadTraceCommand?.InvalidateCanExecute();
                        break;
                }
            }
            else
            {
                switch (propertyName)
                {
                    case nameof(IsPageUndocked):
                        StartTraceCommand?.InvalidateCanExecute();
                        break;
                    case "OverallTraceStatus":
                        StartTraceCommand?.InvalidateCanExecute();
                        OnPropertyChanged(nameof(StartTraceToolTip));
                        break;
                }
            }
        }

        /// <summary>
        /// Both commands require IsOnline, so any change in the online state re-evaluates them.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            ReadTraceCommand?.InvalidateCanExecute();
            StartTraceCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// F2 without modifiers renames the selected trace when none of its content items is
        /// selected. Otherwise it opens the editor of the first selected computed channel, but only
        /// if that channel's edit command can execute.
        /// </summary>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            if (dataKey == Key.F2 && modifierKeys == ModifierKeys.None && SelectedTraceResultWrapper != null)
            {
                if (!SelectedTraceResultWrapper.ContentItems.Any(x => x.IsSelected))
                {
                    SelectedTraceResultWrapper.RenameCommand?.Execute(this);
                }
                else if (SelectedTraceResultWrapper.ContentItems.FirstOrDefault(
                             x => x.Container is IComputedTraceChannelResult && x.IsSelected) is
                         ITraceChannelResultWrapper traceChannelResultWrapper)
                {
                    if (traceChannelResultWrapper.EditCommand?.CanExecute(null) == true)
                    {
                        traceChannelResultWrapper.EditCommand?.Execute(this);
                    }
                }
            }
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        /// <summary>
        /// Runs on a worker thread and blocks on the open-file dialog. The extension is compared in
        /// lower case: ".csv" is read as UTF-8 text and ".fmd" as raw bytes, each handed to the
        /// logic layer with the bare file name. Any other extension, allowed by the all-files
        /// filter, imports nothing.
        /// </summary>
        private void ImportTraceRecordingAsCsvFileAsync()
        {
            var fileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = Translation.UserInterfaceFMDFileFilter + " |*.fmd|" +
                         Translation.CmmtAsUserInterfaceCSVFileFilter + " | *.csv" +
                         "|" + Translation.UserInterfaceAllFilesFilter + " | *.*",
                CheckFileExists = false,
                Multiselect = false,
                Title = Translation.CmmtAsUserInterfaceOpenCSVFile
            };

            var dialogResultAsyncTask = HostDialogService.ShowOpenFileDialogAsync(fileDialog);
            dialogResultAsyncTask.Wait();
            if (dialogResultAsyncTask.Result != DialogResult.OK)
            {
                return;
            }

            try
            {
                if (fileDialog.FileName.ToLower().EndsWith(".csv"))
                {
                    var csvText = File.ReadAllText(fileDialog.FileName, Encoding.UTF8);
                    LogicRequestDelegate?.Invoke()?.ImportCsvTrace(csvText, Path.GetFileName(fileDialog.FileName));
                }
                else if (fileDialog.FileName.ToLower().EndsWith(".fmd"))
                {
                    var csvData = File.ReadAllBytes(fileDialog.FileName);
                    LogicRequestDelegate?.Invoke()?.ImportFdmTrace(csvData, Path.GetFileName(fileDialog.FileName));
                }
            }
            catch (Exception ex)
            {
                // A read or import failure is reported to the user as a message dialog instead of
                // faulting the worker task.
                HostDialogService.ShowMessageDialogAsync(ex.Message, "Error...", DialogIcon.Error, DialogButtons.Ok);
            }
        }

        /// <summary>
        /// Handles a delete request from a wrapper. It waits, asks for confirmation with text
        /// chosen by the request kind, and then deletes one trace, all traces, or all but the
        /// sender. It works on a snapshot of the list so that removals while it loops cannot
        /// disturb the iteration.
        /// </summary>
        private async void OnRemovedTraceResultWrapper(object sender, RemoveTraceResultWrapperArgs e)
        {
            await Task.Delay(200);
            string dialogText = string.Empty;
            if (e.RemoveTraceArgs == RemoveTraceArgs.One)
            {
                dialogText = Translation.CmmtAsUserInterfaceTraceVisualisationDeleteTraceText;
            }
            else if (e.RemoveTraceArgs == RemoveTraceArgs.All)
            {
                dialogText = Translation.CmmtAsUserInterfaceTraceVisualisationDeleteAllTracesText;
            }
            else if (e.RemoveTraceArgs == RemoveTraceArgs.AllButThis)
            {
                dialogText = Translation.CmmtAsUserInterfaceTraceVisualisationDeleteAllTracesButThisText;
            }

            var confirmationTask = HostDialogService.ShowMessageDialogAsync(dialogText,
                Translation.CmmtAsUserInterfaceTraceVisualisationDeleteTraceTitle, DialogIcon.Question,
                DialogButtons.YesNo);
            confirmationTask.Wait();
            // Only a dialog result equal to 4 continues to the deletion; every other result
            // returns without deleting anything.
            if (confirmationTask.Result != 4)
            {
                return;
            }

            var traceResultWrappers = new List<TraceResultWrapper>();

            lock (this._traceResultsLock)
            {
                traceResultWrappers = TraceResultWrappers.ToList();
            }

            if (e.RemoveTraceArgs == RemoveTraceArgs.One)
            {
                var traceResultWrapper = sender as TraceResultWrapper;
                if (traceResultWrappers.Count == 0 || traceResultWrapper == null)
                {
                    return;
                }

                // The sender is deleted only when it is still in the snapshot; a wrapper already
                // removed elsewhere is ignored.
                if (traceResultWrappers.IndexOf(traceResultWrapper) > -1)
                {
                    DeleteTraceResultWrapper(traceResultWrapper);
                }
            }
            else if (e.RemoveTraceArgs == RemoveTraceArgs.All)
            {
                foreach (var trace in traceResultWrappers.ToArray())
                {
                    DeleteTraceResultWrapper(trace);
                }
            }
            else if (e.RemoveTraceArgs == RemoveTraceArgs.AllButThis)
            {
                var traceResultWrapper = sender as TraceResultWrapper;
                if (traceResultWrappers.Count == 0 || traceResultWrapper == null)
                {
                    return;
                }

                foreach (var trace in traceResultWrappers.Where(x => !Equals(x, traceResultWrapper)).ToArray())
                {
                    DeleteTraceResultWrapper(trace);
                }
            }
        }

        /// <summary>
        /// Removes the trace only in the logic layer; the page's own lists change in
        /// OnTraceResultRemoved when the TraceResultRemoved message arrives.
        /// </summary>
        private void DeleteTraceResultWrapper(TraceResultWrapper traceResultWrapper)
        {
            LogicRequestDelegate?.Invoke()?.TraceResults?.RemoveTraceResult(traceResultWrapper?.TraceResult);
        }

        /// <summary>
        /// Turns a line series selection change into a SelectionChangedEventArgs: the series Tag
        /// goes into the added list when the line is now selected and into the removed list
        /// otherwise. The first routed event known to EventManager fills the constructor's required
        /// event argument.
        /// </summary>
        private void OnSeriesSelectionChanged(object sender, EventArgs eventArgs)
        {
            if (sender is LineRenderableSeriesViewModel renderableSeriesViewModel)
            {
                IList addedItem = new List<object>();
                IList removedItem = new List<object>();
                if (renderableSeriesViewModel.IsSelected)
                {
                    addedItem.Add(renderableSeriesViewModel.Tag);
                }
                else
                {
                    removedItem.Add(renderableSeriesViewModel.Tag);
                }

                var e = new SelectionChangedEventArgs(EventManager.GetRoutedEvents()[0], removedItem, addedItem);
                SeriesSelectionChanged?.Invoke(this, e);
            }
        }

        #region Messenger Events

        /// <summary>
        /// Ignored while the page is hidden, since Init rebuilds the list on resume; otherwise the
        /// new result is wrapped on the dispatcher and selected at once.
        /// </summary>
        private void OnTraceResultAdded(DataMessageArgs<ITraceResult> traceResultData)
        {
            if (!IsDisplayed)
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                {
                    InitTraceResult(traceResultData.Data);
                    SelectedTraceResultWrapper = TraceResultWrappers.FirstOrDefault(x =>
                        Equals(x.TraceResult, traceResultData.Data));

                    OnPropertyChanged(nameof(TraceResultWrappers));
                    OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                    OnPropertyChanged(nameof(IsOverPlotTraceResultInList));
                });
        }

        /// <summary>
        /// Finds the wrapper for the removed result and cleans it up. If it was selected, the last
        /// remaining wrapper is selected instead. When no wrapper matches and nothing was selected,
        /// both are null and compare equal, so the last wrapper is selected as well.
        /// </summary>
        private void OnTraceResultRemoved(DataMessageArgs<ITraceResult> traceResultData)
        {
            if (!IsDisplayed)
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                {
                    var wrapper = TraceResultWrappers?.FirstOrDefault(x =>
                        Equals(x.TraceResult, traceResultData.Data));

                    CleanupTraceResult(wrapper);

                    if (Equals(SelectedTraceResultWrapper, wrapper))
                    {
                        SelectedTraceResultWrapper = TraceResultWrappers.LastOrDefault();
                    }

                    OnPropertyChanged(nameof(TraceResultWrappers));
                    OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                    OnPropertyChanged(nameof(IsOverPlotTraceResultInList));
                });
        }

        /// <summary>
        /// Only OverPlot mode reacts: the displayed wrapper is replaced by a new one for the new
        /// over-plot result, and the setter disposes the previous over-plot wrapper; a null result
        /// clears the display.
        /// </summary>
        private void OnLastOverPlotTraceResultChanged(DataMessageArgs<ITraceResult> obj)
        {
            if (!IsDisplayed)
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                {
                    if (TraceMode == TraceMode.OverPlot)
                    {
                        if (obj.Data != null)
                        {
                            SelectedTraceResultWrapper = new OverPlotTraceResultWrapper(obj.Data, HostDialogService, TranslationContainer);
                        }
                        else 
                        {
                            SelectedTraceResultWrapper = null;
                        }

                        OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                        OnPropertyChanged(nameof(IsOverPlotTraceResultInList));
                    }
                });
        }

        /// <summary>
        /// In Default mode the selection follows the logic layer. A result that has no wrapper here
        /// selects null.
        /// </summary>
        private void OnSelectedTraceResultChanged(DataMessageArgs<ITraceResult> obj)
        {
            if (!IsDisplayed)
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                {
                    if (TraceMode == TraceMode.Default)
                    {
                        SelectedTraceResultWrapper = TraceResultWrappers.FirstOrDefault(x =>
                            Equals(x.TraceResult, obj?.Data));
                        OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                        OnPropertyChanged(nameof(IsOverPlotTraceResultInList));
                    }
                });
        }

        /// <summary>
        /// Unlike the other messenger handlers this one is not limited to a displayed page and runs
        /// on the messenger's calling thread.
        /// </summary>
        private void OnTraceModeChanged(DataMessageArgs<TraceMode> obj)
        {
            OnPropertyChanged(nameof(TraceMode));
            TraceModeUpdate();
        }

        #endregion Messenger Events

        /// <summary>
        /// OverPlot mode collapses the splitter to 0 pixels and shows a new wrapper for the latest
        /// over-plot result. Default mode restores the list's selected result, or the last wrapper,
        /// and sets the splitter to 250 pixels.
        /// </summary>
        private void TraceModeUpdate()
        {
            if (TraceMode == TraceMode.OverPlot)
            {
                SplitterPosition = new GridLength(0, GridUnitType.Pixel);

                if (TraceMode == TraceMode.OverPlot)
                {
                    var traceResult = LogicRequestDelegate?.Invoke()?.TraceResults?.LastOverPlotResult;
                    if (traceResult != null)
                    {
                        SelectedTraceResultWrapper = new OverPlotTraceResultWrapper(traceResult, HostDialogService,TranslationContainer);
                    }
                    else 
                    {
                        SelectedTraceResultWrapper = null;
                    }
                }
            }
            else
            {
                var traceResults = LogicRequestDelegate?.Invoke()?.TraceResults;
                if (traceResults?.SelectedTraceResult != null)
                {
                    SelectedTraceResultWrapper = TraceResultWrappers?.FirstOrDefault(x =>
                        Equals(x.TraceResult, traceResults.SelectedTraceResult));
                }
                else
                {
                    SelectedTraceResultWrapper = TraceResultWrappers?.LastOrDefault();
                }

                SplitterPosition = new GridLength(250, GridUnitType.Pixel);
            }

            OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            OnPropertyChanged(nameof(IsOverPlotTraceResultInList));
        }

        public GridLength SplitterPosition
        {
            get { return _splitterPosition; }
            set
            {
                _splitterPosition = value;
                OnPropertyChanged(nameof(SplitterPosition));
            }
        }

        public RelayCommand AddOverPlotTraceResultToListCommand { get; }

        /// <summary>
        /// In Default mode this is always true. In OverPlot mode it is true only when the list
        /// holds a wrapper for the same trace result as the displayed one, and the mode setter uses
        /// it to decide whether leaving OverPlot needs a warning.
        /// </summary>
        public bool IsOverPlotTraceResultInList
        {
            get
            {
                if (TraceMode == TraceMode.OverPlot)
                {
                    return TraceResultWrappers?.Any(x =>
                        Equals(x.TraceResult, SelectedTraceResultWrapper?.TraceResult)) == true;
                }

                return true;
            }
        }

        protected override IEnumerable<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalFastUpdateParameterAddresses() => null;

        protected override IEnumerable<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses() => null;

        /// <summary>
        /// Supplied by the derived page and referenced by the RequiresMethods attribute on
        /// ReadTraceCommand.
        /// </summary>
        protected abstract MethodAddress[] ReadTraceCommandMethodAddresses { get; }
    }
}
