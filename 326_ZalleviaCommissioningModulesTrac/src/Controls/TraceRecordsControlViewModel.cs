/*
 * Keeps a WPF list of trace record view models, plus one selected view model, in step with a trace
 * record manager reached through the TraceRecordManager delegate. Resume builds the list from the
 * manager's records and picks a selection for the current trace mode. Messenger handlers then
 * apply the manager's add, remove, selection, over-plot and mode messages on the dispatcher, but
 * only those sent by the current manager. Suspend deregisters the handlers and disposes every view
 * model. The TraceMode setter asks the user to confirm through host dialogs before forwarding the
 * mode. Selecting a record can carry channel colours and axis ranges over from the previous
 * record. A private lock guards every replacement of the two collections and the cleanup of their
 * items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    /// <summary>
    /// Its collaborators arrive through settable properties (Messenger, HostDialogService,
    /// TraceRecordManager) rather than through the constructor, so members that use them check for
    /// null first. The one use without a check is HostDialogService in the TraceMode setter.
    /// </summary>
    public class TraceRecordsControlViewModel : ViewModelBase, INeedMessenger, INeedHostDialogService, INeedTraceRecordManager, ISuspendableViewModel
    {
        private readonly ITraceRecordSerializer _traceRecordSerializer;
        /// <summary>
        /// Used by LoadData to decide, element by element, whether the old and new channel lists of
        /// a selection change have the same layout.
        /// </summary>
        private readonly TraceRecordChannelEqualityComparer _traceRecordChannelEqualityComparer = new TraceRecordChannelEqualityComparer();
        private RelayCommand _addOverPlotTraceRecordToListCommand;
        /// <summary>
        /// A flat list of content items from all records. InitTraceRecord adds to it,
        /// ContentItemsOnCollectionChanged keeps it in step with each record's content, and
        /// CleanupTraceRecord removes from it. Suspend and Resume replace it only inside
        /// _traceResultsLock.
        /// </summary>
        private ObservableCollection<IsHeaderContentMarker> _allTraceRecordChannelViewModels;
        private bool _historyChangesAppliedFromOtherSource;

        /// <summary>
        /// While the custom view wizard exists and is showing, the custom view add and remove
        /// handlers leave SelectedTab unchanged.
        /// </summary>
        private bool IsCustomViewManagerPopupOpened => _customViewManagerWizard != null && _customViewManagerWizard.ShowWizard;

        private RelayCommand _importTraceRecordingFileCommand;
        private bool _isChartVisibleSelected;
        private bool _isLegendVisible;
        private bool _isLiveTraceActive;
        private bool _isSuspended;
        private bool _isTableVisibleSelected;
        private IMessenger _messenger;
        private TraceRecordViewModel _selectedTraceRecordViewModel;
        /// <summary>
        /// Starts as Auto. Each value set through SplitterPosition is also written to
        /// _userSplitterPosition.
        /// </summary>
        private GridLength _splitterPosition = GridLength.Auto;
        private CustomViewManagerWizard _customViewManagerWizard;
        private bool _showTooltip;
        private bool _isBusy;
        private TraceMode _traceMode;
        private ObservableCollection<TraceRecordViewModel> _traceResultViewModels;
        /// <summary>
        /// Guards the replacement of TraceRecordViewModels and AllTraceRecordChannelViewModels, and
        /// the adding and removing of their items. This matters because the list, snapshotted in
        /// OnRemovedTraceRecordWrapper, is also edited from dispatcher callbacks.
        /// </summary>
        private readonly object _traceResultsLock = new object();
        /// <summary>
        /// The splitter width to restore when leaving over-plot mode. TraceModeUpdate keeps it
        /// unchanged while it collapses the splitter to zero.
        /// </summary>
        private double _userSplitterPosition = 250;
        private TraceRecordsTab _selectedTab;

        /// <summary>
        /// Stores the serializer and the needs resolver, creates the commands and selects the chart
        /// view. It then calls Resume, which uses whatever manager and messenger are set at that
        /// moment. With no manager, Resume yields empty collections and no selection.
        /// </summary>
        public TraceRecordsControlViewModel(Action<object> resolveNeeds, ITraceRecordSerializer traceRecordSerializer)
        {
            _traceRecordSerializer = traceRecordSerializer;
            ResolveNeeds = resolveNeeds;

            SciChartInitializer.Initialize(Messenger);

            // The command ignores its parameter and asks the manager to copy its last over-plot
            // record into the record list.
            AddOverPlotTraceRecordToListCommand = new RelayCommand(AddOverPlotTraceRecordToList);
            // Add import for import command so a fmd. file can be loaded
            ImportTraceRecordingFileCommand = new RelayCommand(ImportTraceRecordingTask);

            // Command to show the custom view manager wizard
            ManageCustomViewManagerCommand = new RelayCommand(_ => OnManageCustomViewManagerCommand(),
                () => SelectedTraceRecordViewModel != null);

            // Setting this to true already clears the table flag through its setter, so the next
            // line only states the start state explicitly.
            IsChartVisibleSelected = true;
            IsTableVisibleSelected = false;
            // Builds the collections and registers the messenger handlers, leaving IsSuspended
            // false.
            Resume();
            // The message comes from the selected record, so nothing useful is logged when Resume
            // selected nothing.
            Messenger?.Logger?.Info(PageInitializationMessage);
        }

        public Action<object> ResolveNeeds { get; }


        /// <summary>
        /// The value is stored here and pushed to the selected record. The
        /// SelectedTraceRecordViewModel setter copies it onto every newly selected record, so the
        /// choice survives selection changes.
        /// </summary>
        public bool ShowTooltip
        {
            get => _showTooltip;
            set
            {
                if (_showTooltip == value)
                {
                    return;
                }

                _showTooltip = value;

                if (SelectedTraceRecordViewModel != null)
                {
                    // Only the current selection is updated. Records selected later pick up the
                    // value in the selection setter.
                    SelectedTraceRecordViewModel.ShowTooltip = _showTooltip;
                }

                OnPropertyChanged(nameof(ShowTooltip));
            }
        }

        /// <summary>
        /// Works like ShowTooltip: the stored value is pushed now to the selected record and again
        /// to every later selection.
        /// </summary>
        public bool IsLegendVisible
        {
            get => _isLegendVisible;
            set
            {
                if (_isLegendVisible == value)
                {
                    return;
                }

                _isLegendVisible = value;

                if (SelectedTraceRecordViewModel != null)
                {
                    SelectedTraceRecordViewModel.IsLegendVisible = _isLegendVisible;
                }

                OnPropertyChanged(nameof(IsLegendVisible));
            }
        }

        /// <summary>
        /// True when the list has any record, or in over-plot mode when an over-plot view model is
        /// selected. For example, an empty list in OverPlot mode with a selected over-plot record
        /// gives true, so the chart can show a record that was never added to the list.
        /// </summary>
        public bool AreTraceRecordingsAvailable =>
            (TraceRecordViewModels?.Any() ?? false) ||
            (SelectedTraceRecordViewModel != null && TraceMode == TraceMode.OverPlot);


        /// <summary>
        /// Both visibility properties require recordings. The chart/table choice alone does not
        /// show an empty view.
        /// </summary>
        public bool IsChartVisible => AreTraceRecordingsAvailable && IsChartVisibleSelected;
        public bool IsTableVisible => AreTraceRecordingsAvailable && IsTableVisibleSelected;

        /// <summary>
        /// Assigned a new wizard by OnManageCustomViewManagerCommand.
        /// IsCustomViewManagerPopupOpened reads its ShowWizard flag.
        /// </summary>
        public CustomViewManagerWizard CustomViewManagerWizardPopup
        {
            get => _customViewManagerWizard;
            set
            {
                _customViewManagerWizard = value;
                OnPropertyChanged(nameof(CustomViewManagerWizardPopup));
            }
        }

        /// <summary>
        /// Stores the new mode at once, then finishes asynchronously on the main thread, where it
        /// may ask the user to confirm. Any cancel path writes the old mode back to the field and
        /// raises a change notification so bindings snap back. The success paths raise no
        /// notification here; OnTraceModeChanged re-reads the manager's mode and raises it.
        /// </summary>
        public TraceMode TraceMode
        {
            get => _traceMode;
            set
            {
                if (_traceMode == value)
                    return;

                // Kept so each cancel path, and the missing-manager path, can restore the mode
                // that was active before the set.
                var oldValue = _traceMode;
                _traceMode = value;
                ApplicationDispatcher.InvokeAsyncOnMainThread(async () =>
                {
                    var traceManager = TraceRecordManager?.Invoke();
                    // Without a manager there is nothing to switch, so the field is reverted and
                    // the binding is refreshed.
                    if (traceManager == null)
                    {
                        _traceMode = oldValue;
                        OnPropertyChanged(nameof(TraceMode));
                        return;
                    }

                    var dlgService = HostDialogService();

                    // Switching to over-plot always asks OK/Cancel. Only Cancel reverts; any other
                    // result forwards the mode to the manager.
                    if (value == TraceMode.OverPlot)
                    {
                        var result = await dlgService.ShowMessageDialogAsync(LocalizedTexts.TraceVisualizationTraceModeChangedToOverPlotModeMessageText,
                            LocalizedTexts.TraceVisualizationTraceModeChangedToOverPlotModeMessageHeaderText,
                            DialogIcon.Warning, DialogButtons.OkCancel);

                        if (result == (int)DialogResult.Cancel)
                        {
                            _traceMode = oldValue;
                            OnPropertyChanged(nameof(TraceMode));
                        }
                        else
                        {
                            traceManager.TraceMode = value;
                        }
                    }
                    else if (value == TraceMode.Default && oldValue == TraceMode.OverPlot && _selectedTraceRecordViewModel != null &&
                             TraceRecordViewModels?.Any(x => Equals(x.TraceRecord, _selectedTraceRecordViewModel.TraceRecord)) != true)
                    {
                        var result = await dlgService.ShowMessageDialogAsync(
                            LocalizedTexts.TraceVisualizationTraceModeChangedToDefaultModeUnstoredResultMessageText,
                            LocalizedTexts.TraceVisualizationTraceModeChangedToDefaultModeUnstoredResultMessageHeaderText,
                            DialogIcon.Warning, DialogButtons.YesNoCancel);


                        if (result == (int)DialogResult.Cancel)
                        {
                            _traceMode = oldValue;
                            OnPropertyChanged(nameof(TraceMode));
                        }
                        else
                        {
                            // The mode is set on the manager before the copy, so the copy happens
                            // after the manager is already in Default mode.
                            traceManager.TraceMode = value;
                            if (result == (int)DialogResult.Yes)
                            {
                                traceManager.CopyLastOverPlotTraceRecordToTraceRecordList();
                            }
                        }
                    }
                    else
                    {
                        // Covers every other change, for example leaving over-plot when the shown
                        // record is already in the list. These are forwarded without asking.
                        traceManager.TraceMode = value;
                    }

                    // Pushes the resulting mode, which is the old one again if the user cancelled,
                    // to the selected record.
                    if (_selectedTraceRecordViewModel != null)
                    {
                        _selectedTraceRecordViewModel.TraceMode = TraceMode;
                    }
                });
            }
        }

        /// <summary>
        /// Chart and table are mutually exclusive. Setting one to true clears the other, and that
        /// clearing call passes false, so the two setters do not call each other again. Setting a
        /// flag to false selects nothing else, so both can be false. Both derived visibility
        /// properties are raised because either can change.
        /// </summary>
        public bool IsChartVisibleSelected
        {
            get => _isChartVisibleSelected;
            set
            {
                _isChartVisibleSelected = value;

                if (value)
                {
                    IsTableVisibleSelected = false;
                }

                OnPropertyChanged(nameof(IsChartVisibleSelected));
                OnPropertyChanged(nameof(IsChartVisible));
                OnPropertyChanged(nameof(IsTableVisible));
            }
        }

        /// <summary>
        /// The mirror of IsChartVisibleSelected: true clears the chart flag, and both derived
        /// visibility properties are raised.
        /// </summary>
        public bool IsTableVisibleSelected
        {
            get => _isTableVisibleSelected;
            set
            {
                _isTableVisibleSelected = value;
                if (value)
                {
                    IsChartVisibleSelected = false;
                }

                OnPropertyChanged(nameof(IsTableVisibleSelected));
                OnPropertyChanged(nameof(IsTableVisible));
                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>
        /// Swapping the selection works in this order. Deselect the old record. Snapshot its
        /// channels and axes if the viewport is to be copied. Dispose it if it is an over-plot view
        /// model. Then configure the new one and load its chart on first use. An equal value
        /// returns at once.
        /// </summary>
        public TraceRecordViewModel SelectedTraceRecordViewModel
        {
            get => _selectedTraceRecordViewModel;
            set
            {
                if (Equals(value, _selectedTraceRecordViewModel)) return;
                if (_selectedTraceRecordViewModel != null)
                {
                    _selectedTraceRecordViewModel.IsSelected = false;
                }

                IList<ITraceRecordChannel> oldTraceRecordChannels = null;
                IAxisViewModel oldXAxisViewModels = null;
                IList<IAxisViewModel> oldYAxisViewModels = null;

                // The old channels are snapshotted only while CopyAndBlockViewPortEdit is on. They
                // are ordered by ChannelId so LoadData can pair them by index with the new
                // record's channels.
                if (_selectedTraceRecordViewModel != null && CopyAndBlockViewPortEdit)
                {
                    oldTraceRecordChannels =
                        _selectedTraceRecordViewModel.ContentViewModels?.OfType<TraceRecordChannelViewModel>()
                            .Select(x => x.Container as ITraceRecordChannel).Where(x => x != null).OrderBy(x => x.ChannelId)
                            .ToList();
                    oldXAxisViewModels = _selectedTraceRecordViewModel.XAxis;
                    oldYAxisViewModels = _selectedTraceRecordViewModel.YAxes?.ToList();
                }

                (_selectedTraceRecordViewModel as OverPlotTraceRecordViewModel)?.Dispose();


                _selectedTraceRecordViewModel = value;

                if (_selectedTraceRecordViewModel != null)
                {
                    if (_selectedTraceRecordViewModel.ViewportManager != null)
                    {
                        // Free is set before loading. LoadData then switches to ExtentsAll for the
                        // first fit and back to Free if it copies ranges.
                        _selectedTraceRecordViewModel.ViewportManager.ZoomMode = ZoomMode.Free;
                    }

                    _selectedTraceRecordViewModel.CopyAndBlockViewPortEdit = CopyAndBlockViewPortEdit;

                    var traceManager = TraceRecordManager?.Invoke();
                    // Only in Default mode is the selection written back to the manager. In
                    // over-plot mode the selected record is the manager's last over-plot record,
                    // not a list selection.
                    if (traceManager != null && TraceMode == TraceMode.Default)
                    {
                        traceManager.SelectedTraceRecord = SelectedTraceRecordViewModel.TraceRecord;
                    }

                    _selectedTraceRecordViewModel.IsSelected = true;
                    _selectedTraceRecordViewModel.ShowTooltip = ShowTooltip;
                    _selectedTraceRecordViewModel.IsLegendVisible = IsLegendVisible;
                    // Chart data is built only once per view model. If the setter runs off the
                    // dispatcher thread, LoadData is marshalled over synchronously, so the
                    // snapshot taken above is still the one used.
                    if (!_selectedTraceRecordViewModel.IsChartInitialised)
                    {
                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                        {
                            LoadData(oldTraceRecordChannels, oldXAxisViewModels, oldYAxisViewModels);
                        }
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(() =>
                            {
                                LoadData(oldTraceRecordChannels, oldXAxisViewModels, oldYAxisViewModels);
                            });
                        }
                    }
                    else if (_selectedTraceRecordViewModel.ZoomHistoryManager.CanUndo())
                    {
                        _selectedTraceRecordViewModel.HistoryChangesAppliedFromOtherSource = true;
                    }

                    _selectedTraceRecordViewModel.TraceMode = TraceMode;
                }

                OnPropertyChanged(nameof(SelectedTraceRecordViewModel));
                // An empty property name tells WPF bindings that all properties changed. This
                // refreshes the derived values, such as AreTraceRecordingsAvailable,
                // IsChartVisible, IsOverPlotTraceRecordInList and PageInitializationMessage, which
                // have no notification of their own here.
                OnPropertyChanged(string.Empty);
                _selectedTraceRecordViewModel?.InvalidateCommands();

                // Re-evaluates the manage command, whose can-execute depends on there being a
                // selection.
                ManageCustomViewManagerCommand.InvalidateCanExecuteAsync();
            }
        }

        public ObservableCollection<IsHeaderContentMarker> AllTraceRecordChannelViewModels
        {
            get => _allTraceRecordChannelViewModels;
            set
            {
                _allTraceRecordChannelViewModels = value;
                OnPropertyChanged(nameof(AllTraceRecordChannelViewModels));
            }
        }

        public RelayCommand ImportTraceRecordingFileCommand
        {
            get => _importTraceRecordingFileCommand;
            private set
            {
                _importTraceRecordingFileCommand = value;
                OnPropertyChanged(nameof(ImportTraceRecordingFileCommand));
            }
        }

        /// <summary>
        /// Replaced as a whole by Resume and set to null by Suspend, both inside _traceResultsLock.
        /// The availability and chart visibility bindings are raised because both depend on the
        /// list.
        /// </summary>
        public ObservableCollection<TraceRecordViewModel> TraceRecordViewModels
        {
            get => _traceResultViewModels;
            set
            {
                _traceResultViewModels = value;
                OnPropertyChanged(nameof(TraceRecordViewModels));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                OnPropertyChanged(nameof(IsChartVisible));
            }
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public string PageInitializationMessage => SelectedTraceRecordViewModel?.PageInitialisationMessage;

        /// <summary>
        /// Every set value also becomes the remembered user width. TraceModeUpdate therefore
        /// restores _userSplitterPosition right after collapsing to zero. For example, with a user
        /// width of 300, entering over-plot sets 0 but keeps 300, and returning to Default restores
        /// 300.
        /// </summary>
        public GridLength SplitterPosition
        {
            get => _splitterPosition;
            set
            {
                if (_splitterPosition == value)
                {
                    return;
                }

                _splitterPosition = value;
                _userSplitterPosition = value.Value;

                OnPropertyChanged(nameof(SplitterPosition));
            }
        }

        public RelayCommand ManageCustomViewManagerCommand { get; }

        public RelayCommand AddOverPlotTraceRecordToListCommand
        {
            get => _addOverPlotTraceRecordToListCommand;
            private set
            {
                if (Equals(value, _addOverPlotTraceRecordToListCommand))
                {
                    return;
                }

                _addOverPlotTraceRecordToListCommand = value;
                OnPropertyChanged(nameof(AddOverPlotTraceRecordToListCommand));
            }
        }

        /// <summary>
        /// Outside over-plot mode this is always true. In over-plot mode it is true only when the
        /// list holds the record shown in the chart. The Add command and the leave-over-plot dialog
        /// are about exactly this case.
        /// </summary>
        public bool IsOverPlotTraceRecordInList =>
            TraceMode == TraceMode.OverPlot ?
                TraceRecordViewModels?.Any(x => Equals(x.TraceRecord, SelectedTraceRecordViewModel.TraceRecord)) == true :
                true;


        /// <summary>
        /// Has no storage of its own. It reads and writes the manager's flag, reads false when
        /// there is no manager, and ignores sets without one.
        /// </summary>
        public bool CopyAndBlockViewPortEdit
        {
            get => TraceRecordManager?.Invoke()?.CopyAndBlockViewPortEdit == true;
            set
            {
                var tm = TraceRecordManager?.Invoke();
                if (tm != null)
                {
                    tm.CopyAndBlockViewPortEdit = value;
                }
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// The pattern is appended to the localized description. Subclasses can override it to
        /// import other file types.
        /// </summary>
        protected virtual string FileFilter => LocalizedTexts.FMDFileFilter + " |*.fmd";

        /// <summary>
        /// Gets or sets a value indicating whether the live trace mode is active
        /// </summary>
        public bool IsLiveTraceActive
        {
            get => _isLiveTraceActive;
            // The flag is pushed to every record in the list. Records created later receive it
            // through the TraceRecordViewModel constructor in InitTraceRecord.
            set
            {
                _isLiveTraceActive = value;
                TraceRecordViewModels.ToList().ForEach(x => x.IsLiveTraceActive = value);
                OnPropertyChanged(nameof(IsLiveTraceActive));
            }
        }

        /// <summary>
        /// Gets or sets the host dialog service.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Gets or sets the messenger.
        /// </summary>
        public IMessenger Messenger
        {
            // Handlers are moved from the old messenger to the new one. Both calls tolerate null,
            // so clearing the messenger just deregisters.
            get => _messenger;
            set
            {
                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(_messenger);
            }
        }

        public Func<ITraceRecordManager> TraceRecordManager { get; set; }

        /// <summary>
        /// Only Suspend and Resume change this, and a notification is raised only when the value
        /// actually flips.
        /// </summary>
        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (value == _isSuspended)
                    return;

                _isSuspended = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Called from a non-UI thread, it runs Suspend on the dispatcher and awaits it. On the UI
        /// thread, or with no current dispatcher, it runs Suspend inline.
        /// </summary>
        public async Task SuspendAsync()
        {
            var dispatcher = ApplicationDispatcher.Current;
            if (dispatcher?.CheckAccess() == false)
            {
                await dispatcher.InvokeAsync(Suspend);
                return;
            }

            Suspend();
        }

        /// <summary>
        /// Uses the same thread rule as SuspendAsync, applied to Resume.
        /// </summary>
        public async Task ResumeAsync()
        {
            var dispatcher = ApplicationDispatcher.Current;
            if (dispatcher?.CheckAccess() == false)
            {
                await dispatcher.InvokeAsync(Resume);
                return;
            }

            Resume();
        }

        /// <summary>
        /// Raised by OnSeriesSelectionChanged with the selected or deselected series' Tag.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SeriesSelectionChanged;

        /// <summary>
        /// Set by the custom view message handlers and raises a notification on every set, even
        /// when the value is the same.
        /// </summary>
        public TraceRecordsTab SelectedTab
        {
            get => _selectedTab;
            set
            {
                _selectedTab = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Fits the new chart to all data. When the old and new channel layouts match, it first
        /// copies the old channels' visual settings, then the old axis ranges after InitChartData.
        /// A layout mismatch turns off the manager's copy-and-block flag so nothing is copied.
        /// </summary>
        private void LoadData(IList<ITraceRecordChannel> oldTraceRecordChannels, IAxisViewModel oldXAxisViewModels,
            IList<IAxisViewModel> oldYAxisViewModels)
        {
            // Stays false unless both channel lists exist and match element by element through the
            // channel comparer.
            var sameChannelLayout = false;
            if (_selectedTraceRecordViewModel?.ViewportManager != null)
            {
                // ExtentsAll is the fit for a record shown without copied ranges. It is replaced
                // by Free below only when ranges are copied.
                _selectedTraceRecordViewModel.ViewportManager.ZoomMode = ZoomMode.ExtentsAll;

                // Input is a clone of the previous TraceRecords channel values
                // So 'Color', 'IsVisible', 'IsCombined', 'AxisGroupId' needs to be copied to the new controls
                if (oldTraceRecordChannels != null)
                {
                    var newTraceRecordChannels = SelectedTraceRecordViewModel.ContentViewModels?.OfType<TraceRecordChannelViewModel>()
                        .Select(x => x.Container as ITraceRecordChannel).Where(x => x != null).OrderBy(x => x.ChannelId)
                        .ToList();

                    if (newTraceRecordChannels != null)
                    {
                        sameChannelLayout = oldTraceRecordChannels.SequenceEqual(newTraceRecordChannels,
                            _traceRecordChannelEqualityComparer);
                    }

                    // Old Graph and New Graph have the same layout (equal number and type of channels), copy the old visual settings.
                    if (sameChannelLayout)
                    {
                        // Index pairing is valid because SequenceEqual has just proved both lists
                        // have the same count and matching elements in ChannelId order.
                        for (var i = 0; i < newTraceRecordChannels.Count; i++)
                        {
                            newTraceRecordChannels[i].Color = oldTraceRecordChannels[i].Color;
                            newTraceRecordChannels[i].IsVisible = oldTraceRecordChannels[i].IsVisible;
                            newTraceRecordChannels[i].IsCombined = oldTraceRecordChannels[i].IsCombined;
                            newTraceRecordChannels[i].AxisGroupId = oldTraceRecordChannels[i].AxisGroupId;
                        }
                    }
                    else
                    {
                        // The layouts differ, so the flag is cleared on the manager. Later
                        // selections then stop carrying viewport settings over until the flag is
                        // set again.
                        CopyAndBlockViewPortEdit = false;
                    }
                }

                // Runs after the channel settings are copied and before the axis ranges are
                // copied, because the axes read below belong to the chart this call builds.
                _selectedTraceRecordViewModel.InitChartData(GraphType.XyPlot);

                // Old Graph and New Graph have the same layout (equal number and type of channels), copy the old viewport settings.
                if (_selectedTraceRecordViewModel != null && sameChannelLayout)
                {
                    // Read again here because the branch above may have cleared it through the
                    // manager.
                    if (CopyAndBlockViewPortEdit)
                    {
                        _selectedTraceRecordViewModel.HistoryChangesAppliedFromOtherSource = true;
                    }

                    if (_selectedTraceRecordViewModel.ViewportManager != null)
                    {
                        _selectedTraceRecordViewModel.ViewportManager.ZoomMode = ZoomMode.Free;
                    }


                    // Axes are paired by index. A new Y axis with no old counterpart keeps its own
                    // range. For example, 2 old Y axes and 3 new ones leave the third unchanged.
                    var newXAxisViewModel = _selectedTraceRecordViewModel.XAxis;
                    if (oldXAxisViewModels != null)
                    {
                        newXAxisViewModel.VisibleRange = oldXAxisViewModels.VisibleRange;
                    }

                    for (var i = 0; i < _selectedTraceRecordViewModel.YAxes.Count; i++)
                    {
                        var newYAxisViewModel = _selectedTraceRecordViewModel.YAxes[i];
                        var oldYAxisViewModel = oldYAxisViewModels?.ElementAtOrDefault(i);
                        if (oldYAxisViewModel != null)
                        {
                            newYAxisViewModel.VisibleRange = oldYAxisViewModel.VisibleRange;
                        }
                    }
                }
            }
        }

        private void AddOverPlotTraceRecordToList(object obj)
        {
            TraceRecordManager?.Invoke()?.CopyLastOverPlotTraceRecordToTraceRecordList();
        }

        /// <summary>
        /// The import runs on the thread pool, and only a faulted task reaches
        /// TaskExceptionHandler. LoadFile catches and shows its own errors, so what gets logged
        /// here comes from the dialog part.
        /// </summary>
        private void ImportTraceRecordingTask(object x)
        {
            Task.Run(ImportTraceRecordingAsync).ContinueWith(
                TaskExceptionHandler,
                TaskContinuationOptions.OnlyOnFaulted);
        }

        private void TaskExceptionHandler(Task task)
        {
            // A faulted task wraps its error in an AggregateException, so the inner exception is
            // logged. Every step is null-conditional, so a null task logs null.
            Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
        }


        /// <summary>
        /// Show custom view manager wizard
        /// </summary>
        private void OnManageCustomViewManagerCommand()
        {
            // A new wizard is created on each call with the record's display name and the current
            // manager. It replaces any previous one held in CustomViewManagerWizardPopup.
            var traceRecordNameTitle = SelectedTraceRecordViewModel?.DisplayName;
            CustomViewManagerWizardPopup = new CustomViewManagerWizard(traceRecordNameTitle, TraceRecordManager?.Invoke())
                { ShowWizard = true };
        }

        /// <summary>
        /// Mirrors a selection made in a list or table onto the chart. Each line series whose Tag
        /// is among the selected channels is marked selected and every other series is cleared,
        /// with the channel view models following the same state. Trigger line annotations are
        /// handled the same way for selected triggers. Of the selected channels, the one with the
        /// latest SelectionTimeStamp drives axis highlighting and the chart grid.
        /// </summary>
        public void SelectTraceRecordChannelViewModel(ObservableCollection<object> selectedItems)
        {
            if (SelectedTraceRecordViewModel?.AllRenderableSeriesViewModels != null)
            {
                // Only channel view models take part. Other selected item types are handled in the
                // trigger block below or ignored.
                var channels = selectedItems.OfType<TraceRecordChannelViewModel>().ToList();
                TraceRecordContentItemViewModel lastSelectedGraphParameter = null;

                foreach (var somethingSelected in SelectedTraceRecordViewModel.AllRenderableSeriesViewModels)
                {
                    //Highlight graph line and legend when the signal is selected from something other than the graph/legend (from a list)

                    var renderableSeriesViewModel = somethingSelected as LineRenderableSeriesViewModel;
                    if (renderableSeriesViewModel != null)
                    {
                        var graphParameter = renderableSeriesViewModel.Tag as TraceRecordContentItemViewModel;
                        if (graphParameter != null)
                        {
                            if (channels.Contains(graphParameter))
                            {
                                renderableSeriesViewModel.IsSelected = true;
                                graphParameter.IsSelected = true;
                            }
                            else
                            {
                                renderableSeriesViewModel.IsSelected = false;
                                graphParameter.IsSelected = false;
                            }

                            // This keeps the most recently selected channel regardless of series
                            // order. For example, with A selected at stamp 5 and B at stamp 9, B
                            // wins whether it comes first or last.
                            if (lastSelectedGraphParameter == null && graphParameter.IsSelected)
                            {
                                lastSelectedGraphParameter = graphParameter;
                            }

                            else if (lastSelectedGraphParameter != null && graphParameter.IsSelected && lastSelectedGraphParameter.SelectionTimeStamp < graphParameter.SelectionTimeStamp)
                            {
                                lastSelectedGraphParameter = graphParameter;
                            }
                        }
                    }
                }

                // Axis highlighting is updated only when the latest channel is combined.
                if ((lastSelectedGraphParameter as TraceRecordChannelViewModel)?.IsCombined == true)
                {
                    ((TraceRecordChannelViewModel) lastSelectedGraphParameter).UpdateAxisHighlighting();
                }

                // Called even when nothing is selected, in which case the argument is null.
                SelectedTraceRecordViewModel.UpdateChartGrid(lastSelectedGraphParameter as TraceRecordChannelViewModel);
            }

            if (SelectedTraceRecordViewModel?.AnnotationViewModels != null)
            {
                var triggers = selectedItems.OfType<TraceRecordTriggerViewModel>().ToList();
                foreach (var annotationViewModel in SelectedTraceRecordViewModel.AnnotationViewModels)
                {
                    //Highlight the lines on the graph when the trigger is selected from the table columns

                    if (annotationViewModel is TriggerLineAnnotationViewModel triggerLineAnnotationViewModel)
                    {
                        var traceRecordTriggerViewModel = triggerLineAnnotationViewModel.TraceRecordTriggerViewModel;
                        if (traceRecordTriggerViewModel != null)
                        {
                            if (triggers.Contains(triggerLineAnnotationViewModel.TraceRecordTriggerViewModel))
                            {
                                triggerLineAnnotationViewModel.IsSelected = true;
                                traceRecordTriggerViewModel.IsSelected = true;
                            }
                            else
                            {
                                triggerLineAnnotationViewModel.IsSelected = false;
                                traceRecordTriggerViewModel.IsSelected = false;
                            }
                        }

                        // Called for every trigger annotation, including those without a trigger
                        // view model, so each one redraws its highlight state.
                        triggerLineAnnotationViewModel.Highlight();
                    }
                }
            }
        }

        /// <summary>
        /// Registers handlers for nine message types. DeregisterMessenger removes exactly the same
        /// pairs with the same handler methods, so the Messenger setter, Suspend and Resume can
        /// switch them off and on as pairs. Subclasses that override one should override both.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.TraceRecordAdded, OnTraceRecordAdded);
            messenger?.Register<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.TraceRecordRemoved, OnTraceRecordRemoved);
            messenger?.Register<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.LastOverPlotTraceRecordChanged, OnLastOverPlotTraceRecordChanged);
            messenger?.Register<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.SelectedTraceRecordChanged, OnSelectedTraceRecordChanged);
            messenger?.Register<DataMessageArgs<TraceMode>>(TraceMessageTypeDefines.TraceModeChanged, OnTraceModeChanged);
            messenger?.Register<DataMessageArgs<bool>>(TraceMessageTypeDefines.CopyAndBlockViewPortEditChanged, OnCopyAndBlockViewPortEditChanged);
            messenger?.Register<DataMessageArgs<bool>>(TraceMessageTypeDefines.CopyViewPortIfPossibleChanged, OnCopyViewPortIfPossibleChanged);
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewAdded, OnTraceRecordCustomViewAdded);
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewRemoved, OnTraceRecordCustomViewRemoved);
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.TraceRecordAdded, OnTraceRecordAdded);
            messenger?.Deregister<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.TraceRecordRemoved, OnTraceRecordRemoved);
            messenger?.Deregister<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.LastOverPlotTraceRecordChanged, OnLastOverPlotTraceRecordChanged);
            messenger?.Deregister<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.SelectedTraceRecordChanged, OnSelectedTraceRecordChanged);
            messenger?.Deregister<DataMessageArgs<TraceMode>>(TraceMessageTypeDefines.TraceModeChanged, OnTraceModeChanged);
            messenger?.Deregister<DataMessageArgs<bool>>(TraceMessageTypeDefines.CopyAndBlockViewPortEditChanged, OnCopyAndBlockViewPortEditChanged);
            messenger?.Deregister<DataMessageArgs<bool>>(TraceMessageTypeDefines.CopyViewPortIfPossibleChanged, OnCopyViewPortIfPossibleChanged);
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewAdded, OnTraceRecordCustomViewAdded);
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewRemoved, OnTraceRecordCustomViewRemoved);
        }

        /// <summary>
        /// Only refreshes the binding, since the value itself lives in the manager.
        /// </summary>
        private void OnCopyViewPortIfPossibleChanged(object sender, DataMessageArgs<bool> e)
        {
            OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
        }

        /// <summary>
        /// Besides refreshing the binding, the new value from the message is pushed to the selected
        /// record, because that record keeps its own copy set in the selection setter.
        /// </summary>
        private void OnCopyAndBlockViewPortEditChanged(object sender, DataMessageArgs<bool> e)
        {
            OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
            if (SelectedTraceRecordViewModel != null)
            {
                SelectedTraceRecordViewModel.CopyAndBlockViewPortEdit = e.Data;
            }
        }

        /// <summary>
        /// Keeps AllTraceRecordChannelViewModels in step when a record's content changes. Only
        /// TraceRecordChannelViewModel items are removed or added here.
        /// </summary>
        private void ContentItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    if (oldItem is TraceRecordChannelViewModel graphParamDescVm)
                    {
                        AllTraceRecordChannelViewModels.Remove(graphParamDescVm);
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (var newItem in e.NewItems)
                {
                    if (newItem is TraceRecordChannelViewModel graphParamDescVm)
                    {
                        AllTraceRecordChannelViewModels.Add(graphParamDescVm);
                    }
                }
            }
        }

        /// <summary>
        /// Handlers are deregistered first so no message rebuilds state during teardown. With no
        /// list yet, it returns right after deregistering and leaves IsSuspended unchanged.
        /// </summary>
        private void Suspend()
        {
            DeregisterMessenger(Messenger);
            var suspendedData = TraceRecordViewModels?.ToList();
            if (suspendedData == null)
            {
                return;
            }

            // The selection is cleared before cleanup. This disposes a selected over-plot view
            // model and leaves no disposed record selected.
            SelectedTraceRecordViewModel = null;

            // The loop runs over the copy taken above because CleanupTraceRecord removes each item
            // from TraceRecordViewModels.
            foreach (var traceResultViewModel in suspendedData)
                CleanupTraceRecord(traceResultViewModel);

            lock (_traceResultsLock)
            {
                TraceRecordViewModels = null;
                AllTraceRecordChannelViewModels = null;
            }

            IsSuspended = true;
        }

        /// <summary>
        /// Undoes what InitTraceRecord set up. It unsubscribes both events, removes the record's
        /// content items from the flat list and the record from the list under the lock, then
        /// disposes the record. A null record is ignored, which OnTraceRecordRemoved relies on when
        /// the record is not found.
        /// </summary>
        private void CleanupTraceRecord(TraceRecordViewModel traceResultViewModel)
        {
            if (traceResultViewModel == null)
            {
                return;
            }

            traceResultViewModel.ContentViewModels.CollectionChanged -= ContentItemsOnCollectionChanged;
            traceResultViewModel.Removed -= OnRemovedTraceRecordWrapper;
            lock (_traceResultsLock)
            {
                foreach (var graphParamDescVm in traceResultViewModel.ContentViewModels)
                {
                    AllTraceRecordChannelViewModels.Remove(graphParamDescVm);
                }

                TraceRecordViewModels?.Remove(traceResultViewModel);
                traceResultViewModel.Dispose();
            }
        }

        /// <summary>
        /// The view models are built into local lists outside the lock. Then, inside the lock, the
        /// selection is chosen and the new collections are published. In Default mode it selects
        /// the manager's selected record or the last one. In over-plot mode it selects a fresh view
        /// model for the last over-plot record, or null. Without a manager it selects nothing.
        /// TraceModeUpdate then re-applies the mode's selection and splitter before the handlers
        /// are registered again.
        /// </summary>
        private void Resume()
        {
            var traceResultViewModels = new List<TraceRecordViewModel>();
            var allTraceRecordChannelViewModels = new List<IsHeaderContentMarker>();
            var traceResults = TraceRecordManager?.Invoke();
            var tracerResultList = traceResults?.TraceRecordList;
            // An empty or missing record list just leaves the local lists empty, so empty
            // collections are still published below.
            if (tracerResultList != null && tracerResultList.Any())
            {
                foreach (var traceResult in tracerResultList)
                {
                    InitTraceRecord(traceResult, traceResultViewModels, allTraceRecordChannelViewModels);
                }
            }

            lock (_traceResultsLock)
            {
                if (traceResults != null && TraceMode == TraceMode.Default)
                {
                    if (traceResults.SelectedTraceRecord != null)
                    {
                        // The lookup runs over the freshly built local list, because
                        // TraceRecordViewModels is not yet replaced at this point.
                        SelectedTraceRecordViewModel = traceResultViewModels.FirstOrDefault(x => Equals(x.TraceRecord, traceResults.SelectedTraceRecord));
                    }
                    else
                    {
                        SelectedTraceRecordViewModel = traceResultViewModels.LastOrDefault();
                    }
                }
                else if (traceResults != null && TraceMode == TraceMode.OverPlot)
                {
                    var lastTraceRecord = TraceRecordManager?.Invoke()?.LastOverPlotTraceRecord;
                    if (lastTraceRecord != null)
                    {
                        // ResolveNeeds runs after assignment, as in the other places that create
                        // over-plot view models.
                        SelectedTraceRecordViewModel = new OverPlotTraceRecordViewModel(lastTraceRecord, this.ResolveNeeds, _traceRecordSerializer);
                        ResolveNeeds?.Invoke(SelectedTraceRecordViewModel);
                    }
                    else
                    {
                        SelectedTraceRecordViewModel = null;
                    }
                }
                else
                {
                    SelectedTraceRecordViewModel = null;
                }

                TraceRecordViewModels = new ObservableCollection<TraceRecordViewModel>(traceResultViewModels);
                AllTraceRecordChannelViewModels = new ObservableCollection<IsHeaderContentMarker>(allTraceRecordChannelViewModels);
            }

            OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            OnPropertyChanged(nameof(TraceRecordViewModels));

            // In over-plot mode TraceModeUpdate creates yet another over-plot view model, and the
            // selection setter disposes the one created above.
            TraceModeUpdate();
            RegisterMessenger(Messenger);
            IsSuspended = false;
        }

        /// <summary>
        /// The command properties are cleared after base disposal and raise their change
        /// notifications.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            AddOverPlotTraceRecordToListCommand = null;
            ImportTraceRecordingFileCommand = null;
        }

        /// <summary>
        /// Wraps one record in a view model that carries the current live-trace flag and resolves
        /// its needs. It subscribes to content changes and removal requests, which
        /// CleanupTraceRecord later undoes. Then, under the lock, it adds all of the record's
        /// content items to the flat list and the view model to the record list. A null record is
        /// skipped, and either collection may be null.
        /// </summary>
        private void InitTraceRecord(ITraceRecord traceResult, ICollection<TraceRecordViewModel> traceRecordViewModels, ICollection<IsHeaderContentMarker> allTraceRecordChannelViewModels)
        {
            if (traceResult == null)
            {
                return;
            }

            var overPlotTraceRecordViewModel = new TraceRecordViewModel(
                traceResult,
                ResolveNeeds,
                _traceRecordSerializer,
                IsLiveTraceActive);
            ResolveNeeds(overPlotTraceRecordViewModel);
            overPlotTraceRecordViewModel.IsInMultiTraceContext = false;

            // subscribe to the events
            overPlotTraceRecordViewModel.ContentViewModels.CollectionChanged += ContentItemsOnCollectionChanged;
            overPlotTraceRecordViewModel.Removed += OnRemovedTraceRecordWrapper;

            lock (_traceResultsLock)
            {
                foreach (var graphParamDescVm in overPlotTraceRecordViewModel.ContentViewModels)
                {
                    allTraceRecordChannelViewModels?.Add(graphParamDescVm);
                }
                traceRecordViewModels?.Add(overPlotTraceRecordViewModel);
            }
        }

        /// <summary>
        /// F2 without modifiers acts on the selected record. With no content item selected, it
        /// renames the record. Otherwise it edits the first selected computed channel if that
        /// channel's edit command can execute. Only the edit path returns true; the rename path,
        /// and every other key, return false.
        /// </summary>
        public bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            if (dataKey == Key.F2 && modifierKeys == ModifierKeys.None && SelectedTraceRecordViewModel != null)
            {
                if (!SelectedTraceRecordViewModel.ContentViewModels.Any(x => x.IsSelected))
                {
                    SelectedTraceRecordViewModel.RenameCommand?.Execute(this);
                }
                else
                {
                    var graphParamDesc = SelectedTraceRecordViewModel.ContentViewModels.FirstOrDefault(x =>
                            x.Container is IComputedTraceRecordChannel && x.IsSelected);
                    if (!(graphParamDesc is TraceRecordChannelViewModel traceRecordChannelViewModel)) return false;
                    if (traceRecordChannelViewModel.EditCommand?.CanExecute(null) == true)
                    {
                        traceRecordChannelViewModel.EditCommand?.Execute(this);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Shows the host's open-file dialog for one file. Without a dialog service the result
        /// stays Cancel, so nothing is loaded.
        /// </summary>
        private async Task ImportTraceRecordingAsync()
        {
            var openFileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = FileFilter,
                CheckFileExists = false,
                Multiselect = false,
                Title = LocalizedTexts.OpenCSVFile
            };

            var result = DialogResult.Cancel;
            var dlgService = HostDialogService?.Invoke();
            if (dlgService != null)
            {
                result = await dlgService.ShowOpenFileDialogAsync(openFileDialog);
            }

            if (result != DialogResult.Ok)
            {
                return;
            }

            await LoadFile(openFileDialog.FileName);
        }

        /// <summary>
        /// IsBusy covers the whole load. The file is read and deserialized on the thread pool, then
        /// handed to the manager. Any exception, from reading, deserializing or adding, is shown as
        /// an error dialog instead of propagating, and IsBusy is cleared in every case.
        /// </summary>
        private async Task LoadFile(string fileName)
        {
            try
            {
                IsBusy = true;

                await Task.Run(() =>
                {
                    // Path.GetFileName strips the directory, so overrides of DeserializeData
                    // receive only the file name.
                    var traceResult = DeserializeData(Path.GetFileName(fileName), File.ReadAllBytes(fileName));
                    TraceRecordManager?.Invoke()?.AddTraceRecord(traceResult);
                });
            }
            catch (Exception exception)
            {
                var hostDialogService = HostDialogService?.Invoke();
                if (hostDialogService != null)
                {
                    await hostDialogService.ShowMessageDialogAsync(exception.Message, "Error...", DialogIcon.Error,
                        DialogButtons.Ok);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The base implementation ignores the file name and passes the bytes, with false, to the
        /// serializer. Subclasses may override it and can use the name.
        /// </summary>
        protected virtual ITraceRecord DeserializeData(string getFileName, byte[] data)
        {
            return _traceRecordSerializer.Deserialize(data, false);
        }

        /// <summary>
        /// Handles delete requests from a record. After the delay it asks Yes/No with text chosen
        /// by RemoveTraceMode, and an unknown mode leaves the text empty. A missing dialog service
        /// counts as No. Deletions only go to the manager; the view models are taken out of the
        /// list later, in OnTraceRecordRemoved.
        /// </summary>
        private async void OnRemovedTraceRecordWrapper(object sender, RemoveTraceRecordViewModelEventArgs e)
        {
            // KeyDown handling delay for DeleteTrace in graph
            // Synchronize MenuItem[DeleteTraceResult] <-> Graph KeyDown[Delete] to keep it compatible for plugins
            await Task.Delay(200);

            string cleanupMessage = string.Empty;
            if (e.RemoveTraceMode == RemoveTraceMode.Single)
            {
                cleanupMessage = LocalizedTexts.TraceVisualizationDeleteTraceText;
            }
            else if (e.RemoveTraceMode == RemoveTraceMode.All)
            {
                cleanupMessage = LocalizedTexts.TraceVisualizationDeleteAllTracesText;
            }
            else if (e.RemoveTraceMode == RemoveTraceMode.AllButThis)
            {
                cleanupMessage = LocalizedTexts.TraceVisualizationDeleteAllTracesButThisText;
            }

            var dialogTask = HostDialogService?.Invoke()?.ShowMessageDialogAsync(cleanupMessage,
                LocalizedTexts.TraceVisualizationDeleteTraceTitle, DialogIcon.Question, DialogButtons.YesNo);
            var result = dialogTask != null ? await dialogTask : (int)DialogResult.No;

            if (result != (int)DialogResult.Yes)
            {
                return;
            }

            // A snapshot is taken under the lock, because the list is edited from dispatcher
            // callbacks while the deletions run.
            List<TraceRecordViewModel> spy;
            lock (_traceResultsLock)
            {
                spy = TraceRecordViewModels?.ToList();
            }

            switch (e.RemoveTraceMode)
            {
                case RemoveTraceMode.Single:
                    // The sender is deleted only if it is still in the snapshot, so a record
                    // already removed during the delay and dialog is skipped.
                    if (spy?.Count > 0 && sender is TraceRecordViewModel traceResultWrapper)
                    {
                        if(spy?.IndexOf(traceResultWrapper) > -1)
                        {
                            DeleteTraceRecordWrapper(traceResultWrapper);
                        }
                    }

                    break;

                case RemoveTraceMode.All:
                    foreach (var item in spy.ToArray())
                    {
                        DeleteTraceRecordWrapper(item);
                    }

                    break;

                // Deletes every record except the sender. For example, with records A, B and C and
                // sender B, A and C are removed.
                case RemoveTraceMode.AllButThis:
                    if (spy?.Count > 0 && sender is TraceRecordViewModel traceResultWrapperException)
                    {
                        var list = spy?.Where(x => !Equals(x, traceResultWrapperException))?.ToArray();
                        if (list == null)
                        {
                            return;
                        }

                        foreach (var item in list)
                        {
                            DeleteTraceRecordWrapper(item);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Removes the trace record of the given view model from the trace record manager
        /// </summary>
        /// <param name="traceResultViewModel"></param>
        private void DeleteTraceRecordWrapper(TraceRecordViewModel traceResultViewModel)
        {
            // A null view model passes a null record to the manager.
            TraceRecordManager?.Invoke()?.RemoveTraceRecord(traceResultViewModel?.TraceRecord);
        }

        /// <summary>
        /// Turns a chart series selection change into the SelectionChangedEventArgs that list
        /// controls use, with the series' Tag as the added item when selected and as the removed
        /// item otherwise. The first routed event registered in the application is used as the
        /// args' event identity.
        /// </summary>
        private void OnSeriesSelectionChanged(object sender, EventArgs eventArgs)
        {
            if (sender is LineRenderableSeriesViewModel)
            {
                IList addedItems = new List<object>();
                IList removedItems = new List<object>();
                if (((LineRenderableSeriesViewModel)sender).IsSelected)
                {
                    addedItems.Add(((LineRenderableSeriesViewModel)sender).Tag);
                }
                else
                {
                    removedItems.Add(((LineRenderableSeriesViewModel)sender).Tag);
                }

                var selectionChangedEventArgs = new SelectionChangedEventArgs(EventManager.GetRoutedEvents()[0],
                    removedItems, addedItems);
                SeriesSelectionChanged?.Invoke(this, selectionChangedEventArgs);
            }
        }

        /// <summary>
        /// Ignores messages that are not from the current manager. On the dispatcher it wraps the
        /// new record, adds it to the list and selects it, in either trace mode.
        /// </summary>
        private void OnTraceRecordAdded(object sender, DataMessageArgs<ITraceRecord> traceResultData)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                InitTraceRecord(traceResultData.Data, TraceRecordViewModels, AllTraceRecordChannelViewModels);
                SelectedTraceRecordViewModel = TraceRecordViewModels?.FirstOrDefault(x => Equals(x.TraceRecord, traceResultData.Data));
                OnPropertyChanged(nameof(TraceRecordViewModels));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                OnPropertyChanged(nameof(IsOverPlotTraceRecordInList));
            });
        }

        /// <summary>
        /// The sender must be a TraceRecordManager whose hash code equals that of the manager
        /// returned now. Without a current manager the comparison fails and the message is ignored.
        /// </summary>
        private bool IsSenderSameInstanceAsTraceRecordManager(object sender)
        {
            return sender is TraceRecordManager srm && srm.GetHashCode() == TraceRecordManager?.Invoke()?.GetHashCode();
        }

        /// <summary>
        /// If the removed record is selected, the last other record becomes the selection before
        /// cleanup, so a disposed record is never left selected. For example, removing C from A, B,
        /// C selects B, and removing A selects C.
        /// </summary>
        private void OnTraceRecordRemoved(object sender, DataMessageArgs<ITraceRecord> traceResultData)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                var traceResult = TraceRecordViewModels?.FirstOrDefault(x => Equals(x.TraceRecord, traceResultData.Data));

                if (Equals(SelectedTraceRecordViewModel, traceResult))
                {
                    SelectedTraceRecordViewModel = TraceRecordViewModels?.LastOrDefault(x => !Equals(x, traceResult));
                }

                // The lookup may have found nothing, and CleanupTraceRecord ignores null.
                CleanupTraceRecord(traceResult);

                OnPropertyChanged(nameof(TraceRecordViewModels));
                OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                OnPropertyChanged(nameof(IsOverPlotTraceRecordInList));
            });
        }

        private void OnLastOverPlotTraceRecordChanged(object sender, DataMessageArgs<ITraceRecord> obj)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                // Outside over-plot mode this message changes nothing.
                if (TraceMode == TraceMode.OverPlot)
                {
                    if (obj.Data != null)
                    {
                        // Each new last over-plot record gets a fresh view model whose needs are
                        // resolved after it is assigned. The setter disposes the previous one.
                        SelectedTraceRecordViewModel = new OverPlotTraceRecordViewModel(obj.Data, this.ResolveNeeds, _traceRecordSerializer);
                        ResolveNeeds.Invoke(SelectedTraceRecordViewModel);
                    }
                    else
                    {
                        SelectedTraceRecordViewModel = null;
                    }

                    OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                    OnPropertyChanged(nameof(IsOverPlotTraceRecordInList));
                }
            });
        }

        /// <summary>
        /// Applied only in Default mode. A null record, or one not in the list, clears the
        /// selection.
        /// </summary>
        private void OnSelectedTraceRecordChanged(object sender, DataMessageArgs<ITraceRecord> obj)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                if (TraceMode == TraceMode.Default)
                {
                    SelectedTraceRecordViewModel = TraceRecordViewModels?.FirstOrDefault(x => Equals(x.TraceRecord, obj?.Data));
                    OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
                    OnPropertyChanged(nameof(IsOverPlotTraceRecordInList));
                }
            });
        }

        /// <summary>
        /// The mode is read from the manager, not from the message, and written straight to the
        /// field. This skips the setter and its dialogs, since the manager has already switched.
        /// TraceModeUpdate then adjusts the splitter and selection.
        /// </summary>
        private void OnTraceModeChanged(object sender, DataMessageArgs<TraceMode> obj)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            _traceMode = TraceRecordManager?.Invoke()?.TraceMode ?? TraceMode.Default;
            OnPropertyChanged(nameof(TraceMode));

            TraceModeUpdate();
        }

        /// <summary>
        /// Entering over-plot collapses the splitter to zero while keeping the user width, and
        /// selects a fresh view model for the last over-plot record, or nothing. Default mode
        /// selects the manager's selected record, or the last in the list, and restores the user
        /// width.
        /// </summary>
        private void TraceModeUpdate()
        {
            // Don't put this logic in the TraceRecordManager as the settings are actually view related.
            if (TraceMode == TraceMode.OverPlot)
            {
                double oldValue = _userSplitterPosition;
                SplitterPosition = new GridLength(0);
                _userSplitterPosition = oldValue;

                if (TraceMode == TraceMode.OverPlot)
                {
                    var overPlotTraceRecord = TraceRecordManager?.Invoke()?.LastOverPlotTraceRecord;
                    if (overPlotTraceRecord != null)
                    {
                        SelectedTraceRecordViewModel =
                            new OverPlotTraceRecordViewModel(overPlotTraceRecord,
                                this.ResolveNeeds,
                                _traceRecordSerializer);
                        ResolveNeeds.Invoke(SelectedTraceRecordViewModel);
                    }
                    else
                    {
                        SelectedTraceRecordViewModel = null;
                    }
                }
            }
            else
            {
                var traceRecords = TraceRecordManager?.Invoke();
                if (traceRecords?.SelectedTraceRecord != null)
                {
                    SelectedTraceRecordViewModel = TraceRecordViewModels?.FirstOrDefault(x => Equals(x.TraceRecord, traceRecords.SelectedTraceRecord));
                }
                else
                {
                    SelectedTraceRecordViewModel = TraceRecordViewModels?.LastOrDefault();
                }

                SplitterPosition = new GridLength(_userSplitterPosition);
            }

            OnPropertyChanged(nameof(AreTraceRecordingsAvailable));
            OnPropertyChanged(nameof(IsOverPlotTraceRecordInList));
        }

        /// <summary>
        /// A new custom view switches to the CustomView tab, unless the wizard is open and handling
        /// views itself.
        /// </summary>
        private void OnTraceRecordCustomViewAdded(object sender, DataMessageArgs<ITraceRecordCustomView> args)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            if (!IsCustomViewManagerPopupOpened)
            {
                SelectedTab = TraceRecordsTab.CustomView;
            }
        }

        /// <summary>
        /// Switches back to the Records tab once the selected record has no custom views left and
        /// the wizard is not open. With nothing selected, the tab stays as it is.
        /// </summary>
        private void OnTraceRecordCustomViewRemoved(object sender, DataMessageArgs<ITraceRecordCustomView> args)
        {
            if (!IsSenderSameInstanceAsTraceRecordManager(sender))
            {
                return;
            }

            var traceResult = SelectedTraceRecordViewModel?.TraceRecord;

            // Switch to Record Details View when last view is removed
            if (traceResult != null
                && !traceResult.Views.Any()
                && !IsCustomViewManagerPopupOpened)
            {
                SelectedTab = TraceRecordsTab.Records;
            }
        }
    }
}
