/*
 * Drives a WPF view that lists multi-trace recordings, each wrapped in a
 * MultiTraceRecordViewModel, and shows the trace records of the selected recording as charts.
 * Messenger notifications from the record manager add, remove and select recordings; the add,
 * remove and select handlers move onto the UI dispatcher before they touch the private list. User
 * actions such as import and delete go back through the manager instead of editing the list
 * directly. Selection drives most state: changing it moves zoom-event subscriptions, collapses the
 * other recordings, regroups charts for synchronized viewing and pushes the choice back to the
 * manager. Suspend tears down every view model and message registration, and Resume rebuilds them
 * from the manager's list and restores its selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SciChart.Charting.Visuals;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// Acts as the parent view model for all recording wrappers. It owns their event subscriptions
    /// from creation in InitMultiTraceRecord to disposal in CleanupMultiTraceRecord.
    /// </summary>
    public class MultiTraceRecordsControlViewModel : ViewModelBase, INeedMessenger, INeedHostDialogService, INeedMultiTraceRecordManager, ISuspendableViewModel
    {
        private readonly IMultiTraceRecordSerializer _multiTraceRecordSerializer;
        /// <summary>
        /// Backing list of the wrappers. It is changed only under _traceResultsLock, and every
        /// public read goes through a copy made by MultiTraceRecordViewModels.
        /// </summary>
        private readonly List<MultiTraceRecordViewModel> _multiTraceRecordViewModels = new List<MultiTraceRecordViewModel>();
        private IMessenger _messenger;
        private MultiTraceRecordViewModel _selectedMultiTraceRecordViewModel;
        private CustomViewManagerWizard _customViewManagerWizard;
        /// <summary>
        /// Set while a removal message is handled, so the selection setter skips its list
        /// notifications; the removal handler raises them itself once the list is final.
        /// </summary>
        private bool _isDeletingFlag;
        private bool _isSuspended;
        /// <summary>
        /// User choice to zoom all charts of the selected recording together. UpdateSyncMultiCharts
        /// forces it back to false when CanSyncMultiChart turns false.
        /// </summary>
        private bool _syncMultiCharts;
        /// <summary>
        /// Enabled after a splitter drag and cleared after a reset; it is the can-execute state of
        /// ChartGridResetToDefaultSizeCommand.
        /// </summary>
        private bool _isResetToDefaultSizeEnabled;
        private TraceRecordsTab _selectedTab;
        private bool _isLegendVisible;
        private bool _isBusy;

        /// <summary>
        /// True only when a wizard exists and is being shown; the custom view handlers use it to
        /// leave the tab alone while the wizard is open.
        /// </summary>
        private bool IsCustomViewManagerPopupOpened =>
            _customViewManagerWizard != null && _customViewManagerWizard.ShowWizard;

        /// <summary>
        /// Guards adds, removals and snapshots of _multiTraceRecordViewModels. Import and delete
        /// paths can run off the UI thread, so the lock is still taken.
        /// </summary>
        private readonly object _traceResultsLock = new object();

        /// <summary>
        /// Only stores resolveNeeds here; it is later applied to each new wrapper so that wrapper
        /// gets the same services as this object. The reset command stays disabled until a splitter
        /// drag, and the custom view command needs a selected recording.
        /// </summary>
        public MultiTraceRecordsControlViewModel(Action<object> resolveNeeds, IMultiTraceRecordSerializer multiTraceRecordSerializer)
        {
            _multiTraceRecordSerializer = multiTraceRecordSerializer;
            ImportMultiTraceRecordingFileCommand = new RelayCommand(ImportMultiTraceRecordingTask);
            ChartGridResetToDefaultSizeCommand = new RelayCommand(OnResetToResetToDefaultSize, () => _isResetToDefaultSizeEnabled);
            SplitterDragCompletedCommand = new RelayCommand(OnSplitterDragCompleted);
            ManageCustomViewManagerCommand = new RelayCommand((o) => OnManageCustomViewManagerCommand(), () => SelectedMultiTraceRecordViewModel != null);
            ResolveNeeds = resolveNeeds;
            SciChartInitializer.Initialize(Messenger);
        }

        /// <summary>
        /// Dialog filter in the usual "description|pattern" form, limited to .mfmd files; it is
        /// virtual so a derived view can accept other formats.
        /// </summary>
        protected virtual string FileFilter => LocalizedTexts.MFMDFileFilter + " |*.mfmd"; 

        /// <summary>
        /// Set by the view, which resets its grid row sizes when invoked.
        /// </summary>
        public Action ResetGridRequested { get; set; }

        public Action<object> ResolveNeeds { get; }

        public ObservableCollection<MultiTraceRecordViewModel> MultiTraceRecordViewModels
        {
            // Returns a new collection on each read, so callers iterate a snapshot. Adding to or
            // clearing the returned collection does not change the backing list.
            get { return new ObservableCollection<MultiTraceRecordViewModel>(_multiTraceRecordViewModels); }
        }

        public ObservableCollection<TraceRecordViewModel> TraceRecordViewModels
        {
            // Every read starts chart initialization for the selected recording as a side effect,
            // and then returns its trace records sorted with their own CompareTo. With no
            // selection, or no trace records, the result is an empty collection.
            get
            {
                var vms = SelectedMultiTraceRecordViewModel?.TraceRecordsViewModel?.TraceRecordViewModels;
                if (!(vms is null))
                {
                    InitializeTraceRecordChartsAsync(vms);
                    var orderedVms = vms.OrderBy(vm => vm, Comparer<TraceRecordViewModel>.Create((a, b) => a.CompareTo(b)));
                    return new ObservableCollection<TraceRecordViewModel>(orderedVms);
                }
                return new ObservableCollection<TraceRecordViewModel>();
            }
        }

        public MultiTraceRecordViewModel SelectedMultiTraceRecordViewModel
        {
            get { return _selectedMultiTraceRecordViewModel; }
            // The order matters here. Zoom events move to the new recording, sync is rechecked for
            // it, the others are collapsed, the chart group is rebuilt, and then the manager
            // learns the new selection. Assigning the current value returns at once, which also
            // ends the loop when expanding the selected wrapper reports IsExpanded back.
            set
            {
                if (Equals(value, _selectedMultiTraceRecordViewModel)) return;

                // When the selection is cleared while recordings exist, the old one drops its
                // visual parent-selected flag.
                if (value is null && MultiTraceRecordViewModels.Any())
                {
                    _selectedMultiTraceRecordViewModel.IsParentSelectedInVisual = false;
                }

                SubscribeZoomStateChangedEvents(value);
                UnsubscribeZoomStateChangedEvents(_selectedMultiTraceRecordViewModel);
                _selectedMultiTraceRecordViewModel = value;
                
                UpdateSyncMultiCharts();
                OnPropertyChanged(nameof(SelectedMultiTraceRecordViewModel));
                DeselectAndExpandSelectedMultiTraceRecord();
                UpdateMultiChartGroup(value?.TraceRecordsViewModel);
                MultiTraceRecordManager().SelectedMultiTraceRecord = value?.MultiTraceRecord;

                // Skipped during a removal, which raises these same notifications after the list
                // has settled.
                if (!_isDeletingFlag)
                {
                    OnPropertyChanged(nameof(MultiTraceRecordViewModels));
                    OnPropertyChanged(nameof(TraceRecordViewModels));
                    OnPropertyChanged(nameof(IsAnyTraceRecordSelected));
                }

                // Refreshes ManageCustomViewManagerCommand, whose can-execute depends on there
                // being a selection.
                InvalidateCommands();
            }
        }

        public ICommand ImportMultiTraceRecordingFileCommand { get; }

        public ICommand SplitterDragCompletedCommand { get; }

        public RelayCommand ManageCustomViewManagerCommand { get; }

        public RelayCommand ChartGridResetToDefaultSizeCommand { get; }

        public Func<IToolHostDialogService> HostDialogService { get; set; }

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
        /// Swapping the messenger deregisters every handler from the old one before registering on
        /// the new one, so no handler is registered twice on the same messenger through this
        /// setter.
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

        /// <summary>
        /// Delegate that returns the record manager on demand; many calls use ?.Invoke(), so a
        /// missing manager turns those steps into no-ops.
        /// </summary>
        public Func<IMultiTraceRecordManager> MultiTraceRecordManager { get; set; }

        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (value == _isSuspended) return;

                _isSuspended = value;
                OnPropertyChanged(nameof(IsSuspended));
            }
        }

        public bool SyncMultiCharts
        {
            get => _syncMultiCharts;
            set
            {
                if (!Equals(_syncMultiCharts, value))
                {
                    _syncMultiCharts = value;
                    UpdateMultiChartGroup(SelectedMultiTraceRecordViewModel?.TraceRecordsViewModel);
                    OnPropertyChanged(nameof(SyncMultiCharts));
                }
            }
        }

        /// <summary>
        /// True only when the selected recording has recordings and CanSync finds matching
        /// time-based X axes in all its trace records.
        /// </summary>
        public bool CanSyncMultiChart => HasTraceRecordingsForSelected && CanSync();

        public FrameworkElement SelectedTraceRecordChart =>
            SelectedMultiTraceRecordViewModel?.TraceRecordsViewModel?.SelectedTraceRecordViewModel?.TraceChartControl;

        public bool IsAnyTraceRecordSelected =>
            SelectedMultiTraceRecordViewModel?.IsAnyTraceRecordSelected ?? false;

        public bool HasTraceRecordingsForSelected =>
            SelectedMultiTraceRecordViewModel != null && SelectedMultiTraceRecordViewModel.AreMultiTraceRecordingsAvailable;

        public TraceRecordsTab SelectedTab
        {
            get => _selectedTab;
            set
            {
                _selectedTab = value;
                OnPropertyChanged(nameof(SelectedTab));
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
        /// If called from a worker thread it awaits Resume on the UI dispatcher. When already on
        /// that thread, or when there is no dispatcher, Resume runs directly.
        /// </summary>
        public async Task ResumeAsync()
        {
            var uiDispatcher = ApplicationDispatcher.Current;

            if (uiDispatcher?.CheckAccess() == false)
                await uiDispatcher.InvokeAsync(Resume);
            else
                Resume();
        }

        /// <summary>
        /// Same thread handling as ResumeAsync, applied to Suspend.
        /// </summary>
        public async Task SuspendAsync()
        {
            var uiDispatcher = ApplicationDispatcher.Current;

            if (uiDispatcher?.CheckAccess() == false)
                await uiDispatcher.InvokeAsync(Suspend);
            else
                Suspend();
        }

        /// <summary>
        /// Searches every recording for the trace record whose content holds this exact channel
        /// view model, compared by reference. The match is then made the selected trace record of
        /// the currently selected recording. If no trace record holds the channel, nothing changes.
        /// </summary>
        internal void SetSelection(TraceRecordChannelViewModel traceRecordChannelViewModel)
        {
            var traceRecordViewModel =
                MultiTraceRecordViewModels?.FirstOrDefault(o => o?.TraceRecordsViewModel
                    ?.TraceRecordViewModels?.FirstOrDefault(vm => vm.ContentViewModels != null && vm.ContentViewModels.OfType<TraceRecordChannelViewModel>().Any(channelVm => channelVm == traceRecordChannelViewModel)) != null)?.TraceRecordsViewModel
                        ?.TraceRecordViewModels.FirstOrDefault(vm => vm.ContentViewModels != null && vm.ContentViewModels.OfType<TraceRecordChannelViewModel>().Any(channelVm => channelVm == traceRecordChannelViewModel));

            if (traceRecordViewModel != null)
            {
                // Returns early when the record is already selected, so no needless
                // selection-changed notification is raised.
                if (Equals(SelectedMultiTraceRecordViewModel.TraceRecordsViewModel.SelectedTraceRecordViewModel, traceRecordViewModel)) return;

                SelectedMultiTraceRecordViewModel.TraceRecordsViewModel.SelectedTraceRecordViewModel = traceRecordViewModel;
            }
        }

        public void RefreshProperties()
        {
            // Raises a notification named after this method, followed by a general refresh for
            // bindings.
            OnPropertyChanged(nameof(RefreshProperties));
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Rebinding TraceRecordViewModels runs its getter again, which restarts chart
        /// initialization and sorting.
        /// </summary>
        public void RefreshPlots()
        {
            OnPropertyChanged(nameof(TraceRecordViewModels));
        }

        /// <summary>
        /// Subscribes the six handlers that keep the list in step with the manager. Every
        /// subscription must have a matching line in DeregisterMessenger, because Suspend and the
        /// Messenger setter depend on full removal.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataMessageArgs<IMultiTraceRecord>>(TraceMessageTypeDefines.MultiTraceRecordAdded, OnMultiTraceRecordAdded);
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.MultiTraceRecordCustomViewAdded, OnMultiTraceCustomViewAdded);
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.MultiTraceRecordCustomViewRemoved, OnMultiTraceCustomViewRemoved);

            messenger?.Register<DataMessageArgs<IMultiTraceRecord>>(TraceMessageTypeDefines.MultiTraceRecordRemoved, OnMultiTraceRecordRemove);
            messenger?.Register<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.TraceRecordRemovedFromMultiTrace, OnTraceRecordRemove);
            messenger?.Register<DataMessageArgs<IMultiTraceRecord>>(TraceMessageTypeDefines.SelectedMultiTraceRecordChanged, OnSelectedMultiTraceRecordChanged);
        }

        /// <summary>
        /// A newly added custom view switches to the custom view tab, unless the wizard is open.
        /// </summary>
        private void OnMultiTraceCustomViewAdded(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            if (!IsCustomViewManagerPopupOpened)
            {
                SelectedTab = TraceRecordsTab.CustomView;
            }
        }

        /// <summary>
        /// When the selected recording has no custom views left, the view falls back to the records
        /// tab, again only while the wizard is closed. Nothing happens without a selection.
        /// </summary>
        private void OnMultiTraceCustomViewRemoved(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            IMultiTraceRecord multiTraceRecord = SelectedMultiTraceRecordViewModel?.MultiTraceRecord;
            if (!(multiTraceRecord is null))
            {
                if (!multiTraceRecord.Views.Any())
                {
                    if (!IsCustomViewManagerPopupOpened)
                    {
                        SelectedTab = TraceRecordsTab.Records;
                    }
                }
            }
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<IMultiTraceRecord>>(TraceMessageTypeDefines.MultiTraceRecordAdded, OnMultiTraceRecordAdded);
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.MultiTraceRecordCustomViewAdded, OnMultiTraceCustomViewAdded);
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.MultiTraceRecordCustomViewRemoved, OnMultiTraceCustomViewRemoved);

            messenger?.Deregister<DataMessageArgs<IMultiTraceRecord>>(TraceMessageTypeDefines.MultiTraceRecordRemoved, OnMultiTraceRecordRemove);
            messenger?.Deregister<DataMessageArgs<ITraceRecord>>(TraceMessageTypeDefines.TraceRecordRemovedFromMultiTrace, OnTraceRecordRemove);
            messenger?.Deregister<DataMessageArgs<IMultiTraceRecord>>(TraceMessageTypeDefines.SelectedMultiTraceRecordChanged, OnSelectedMultiTraceRecordChanged);
        }

        /// <summary>
        /// The file name is not used by this implementation; it only hands the bytes to the
        /// serializer. The method is virtual so derived views can deserialize differently.
        /// </summary>
        protected virtual IMultiTraceRecord DeserializeData(string getFileName, byte[] data)
        {
            return _multiTraceRecordSerializer.Deserialize(data, false);
        }

        private void OnSelectedMultiTraceRecordChanged(object sender, DataMessageArgs<IMultiTraceRecord> multiTraceResultData)
        {
            // Runs on the UI dispatcher and picks the wrapper whose record equals the message
            // data. When none matches, the selection becomes null. Without a current dispatcher
            // the message is ignored.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                SelectedMultiTraceRecordViewModel = MultiTraceRecordViewModels.FirstOrDefault(x => Equals(x.MultiTraceRecord, multiTraceResultData?.Data));
            });
        }

        /// <summary>
        /// Copies the recording-level legend, grid, tooltip and viewport-lock settings onto each of
        /// its trace records. It is called once no single trace record is selected, so every chart
        /// shows the shared state again.
        /// </summary>
        private void ApplyMultiTraceMenuStateToAllTraceRecords(MultiTraceRecordViewModel multiTraceRecordViewModel)
        {
            if (multiTraceRecordViewModel?.TraceRecordsViewModel?.TraceRecordViewModels == null)
            {
                return;
            }
            foreach (var traceRecord in multiTraceRecordViewModel.TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecord.IsLegendVisible = multiTraceRecordViewModel.IsLegendVisible;
                traceRecord.ShowGrid = multiTraceRecordViewModel.ShowGrid;
                traceRecord.ShowTooltip = multiTraceRecordViewModel.ShowTooltip;
                traceRecord.CopyAndBlockViewPortEdit = multiTraceRecordViewModel.CopyAndBlockViewPortEdit;
            }
        }

        private void OnMultiTraceRecordRemove(object sender, DataMessageArgs<IMultiTraceRecord> multiTraceResultData)
        {
            // Removal order: the flag mutes the selection setter, the wrapper is unhooked, removed
            // and disposed, and only then is a new selection chosen from the recordings that
            // remain. For example, with A, B and C and B selected, removing B selects C; removing
            // the only recording selects null.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                _isDeletingFlag = true;
                var multiTraceResultWrapper = MultiTraceRecordViewModels?.FirstOrDefault(x => Equals(x.MultiTraceRecord, multiTraceResultData.Data));
                CleanupMultiTraceRecord(multiTraceResultWrapper);

                if (Equals(SelectedMultiTraceRecordViewModel, multiTraceResultWrapper))
                {
                    SelectedMultiTraceRecordViewModel = MultiTraceRecordViewModels?.LastOrDefault();
                }

                OnPropertyChanged(nameof(TraceRecordViewModels));
                OnPropertyChanged(nameof(MultiTraceRecordViewModels));
                _isDeletingFlag = false;
            });
        }

        private void OnTraceRecordRemove(object sender, DataMessageArgs<ITraceRecord> traceResultData)
        {
            // For each recording holding a trace record equal to the removed one, that recording's
            // trace records view model removes it. MultiTraceRecordViewModels is a copy, so the
            // loop does not iterate the backing list.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                foreach (MultiTraceRecordViewModel multiTraceRecordViewModel in MultiTraceRecordViewModels)
                {
                    TraceRecordViewModel traceRecordViewModel = multiTraceRecordViewModel.TraceRecordsViewModel.TraceRecordViewModels.FirstOrDefault(o => o.TraceRecord == traceResultData.Data);
                    if (traceRecordViewModel != null)
                    {
                        multiTraceRecordViewModel.TraceRecordsViewModel.RemoveTraceRecord(traceResultData.Data);
                    }
                }
            });
        }

        private void OnManageCustomViewManagerCommand()
        {
            string currentRecordingName = SelectedMultiTraceRecordViewModel?.Name;
            // A new wizard is built on each run for the current recording's name and the manager,
            // with ShowWizard already true, so the popup opens as soon as the binding updates.
            CustomViewManagerWizardPopup = new CustomViewManagerWizard(currentRecordingName, MultiTraceRecordManager?.Invoke()) { ShowWizard = true };
        }

        private void OnMultiTraceRecordAdded(object sender, DataMessageArgs<IMultiTraceRecord> multiTraceResultData)
        {
            // Wrapper creation runs on the UI dispatcher because it subscribes to and adds view
            // models bound by the view.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                InitMultiTraceRecord(multiTraceResultData.Data);
            });
        }

        /// <summary>
        /// Only the selected recording's trace records report zoom changes here; the selection
        /// setter subscribes the new one and unsubscribes the old one.
        /// </summary>
        private void SubscribeZoomStateChangedEvents(MultiTraceRecordViewModel multiTraceRecordViewModel)
        {
            if (multiTraceRecordViewModel?.TraceRecordsViewModel?.TraceRecordViewModels == null)
            {
                return;
            }
            foreach (var traceRecord in multiTraceRecordViewModel.TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecord.ZoomStateChanged += TraceRecordViewModel_ZoomStateChanged;
            }
        }
        private void UnsubscribeZoomStateChangedEvents(MultiTraceRecordViewModel multiTraceRecordViewModel)
        {
            if (multiTraceRecordViewModel?.TraceRecordsViewModel?.TraceRecordViewModels == null)
            {
                return;
            }
            foreach (var traceRecord in multiTraceRecordViewModel.TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecord.ZoomStateChanged -= TraceRecordViewModel_ZoomStateChanged;
            }
        }

        /// <summary>
        /// When one chart of the selected recording zooms back to its full extents while sync is
        /// on, the whole recording is zoomed to extents through its own command.
        /// </summary>
        private void TraceRecordViewModel_ZoomStateChanged(ZoomStates states)
        {
            if (states == ZoomStates.AtExtents && SyncMultiCharts)
            {
                _selectedMultiTraceRecordViewModel.ZoomToExtentsCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Sync is allowed only when each trace record has channel content and each X-axis channel
        /// is a non-empty time channel without null values. All X axes must also hold equal values
        /// at every index. Zero or one X axis always passes; for example, axes [0, 1, 2] and [0, 1,
        /// 2] pass, while [0, 1, 2] and [0, 1] fail on count.
        /// </summary>
        private bool CanSync()
        {
            var multiTraceRecordViewModel = SelectedMultiTraceRecordViewModel;
            if (multiTraceRecordViewModel?.TraceRecordsViewModel?.TraceRecordViewModels == null)
            {
                return false;
            }

            var xAxisDataPointsList = new List<IList<IDataValue>>();

            foreach (var traceRecord in multiTraceRecordViewModel.TraceRecordsViewModel.TraceRecordViewModels)
            {
                // A trace record without channel content blocks sync for the whole recording.
                if (traceRecord?.TraceRecordChannelContentViewModels == null)
                {
                    return false;
                }

                foreach (var channelVm in traceRecord.TraceRecordChannelContentViewModels)
                {
                    if (channelVm.IsXAxis)
                    {
                        if (!channelVm.IsTimeChannel)
                        {
                            return false;
                        }

                        var dataPoints = channelVm.DataPoints;
                        if (dataPoints == null || dataPoints.Count == 0)
                        {
                            return false;
                        }

                        var firstObject = dataPoints[0].Value;
                        var firstType = firstObject?.GetType();
                        foreach (var dp in dataPoints)
                        {
                            var dpv = dp.Value;

                            // A missing value, in the first point or any later one, fails the
                            // check.
                            if (dpv == null || firstObject == null)
                                return false;

                            // A value may differ in type from the first value only if it is equal
                            // to it. Any other value of a different type fails the check.
                            if (!Equals(dpv, firstObject) && dpv.GetType() != firstType)
                                return false;
                        }

                        // Keeps the axis values for the cross-record comparison below.
                        xAxisDataPointsList.Add(dataPoints.Select(dp => dp.Value).ToList());
                    }
                }
            }

            if (xAxisDataPointsList.Count <= 1)
            {
                return true;
            }

            var referenceList = xAxisDataPointsList[0];
            for (int i = 1; i < xAxisDataPointsList.Count; i++)
            {
                if (referenceList.Count != xAxisDataPointsList[i].Count)
                {
                    return false;
                }
                // Compares each reference value with the value at the same index in list i, using
                // the inner Value of each data value.
                if (referenceList.Where((t, j) => !Equals(t.Value, xAxisDataPointsList[i][j].Value)).Any())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps one recording open: every other recording loses its channel and trace record
        /// selection and collapses, and the selected one is expanded if it is not already.
        /// Expanding it raises IsExpanded, which re-enters the selection setter with the same value
        /// and stops at its equality check.
        /// </summary>
        private void DeselectAndExpandSelectedMultiTraceRecord()
        {
            if (_selectedMultiTraceRecordViewModel != null)
            {
                foreach (var vm in MultiTraceRecordViewModels)
                {
                    if (!_selectedMultiTraceRecordViewModel.Equals(vm))
                    {
                        vm.TraceRecordsViewModel.SelectTraceRecordChannelViewModel(new ObservableCollection<object>());
                        vm.TraceRecordsViewModel.SelectedTraceRecordViewModel = null;
                        vm.IsExpanded = false;
                    }
                }

                if (!_selectedMultiTraceRecordViewModel.IsExpanded)
                {
                    _selectedMultiTraceRecordViewModel.IsExpanded = true;
                }
            }
        }

        private void Resume()
        {
            // When the manager holds no recordings, only the message handlers are restored.
            var multiTraceRecords = MultiTraceRecordManager?.Invoke()?.MultiTraceRecordList;
            if (multiTraceRecords is null || !multiTraceRecords.Any())
            {
                RegisterMessenger(Messenger);
                IsSuspended = false;
                return;
            }

            // Only records without a wrapper get one, so resuming twice does not create
            // duplicates.
            var existingRecords = new HashSet<IMultiTraceRecord>(MultiTraceRecordViewModels.Select(o => o.MultiTraceRecord));
            foreach (var multiTraceRecord in multiTraceRecords.Where(multiTraceRecord => !existingRecords.Contains(multiTraceRecord)))
            {
                InitMultiTraceRecord(multiTraceRecord);
            }

            // The selection is taken from the manager, so the view shows what was selected before
            // suspension. If that record has no wrapper, the selection becomes null.
            var selectedMultiTraceRecord = MultiTraceRecordManager?.Invoke()?.SelectedMultiTraceRecord;
            SelectedMultiTraceRecordViewModel = _multiTraceRecordViewModels?.FirstOrDefault(o => o.MultiTraceRecord == selectedMultiTraceRecord);
            // Messages are registered after the list is rebuilt, so add messages cannot arrive
            // during the loop and add a record a second time.
            RegisterMessenger(Messenger);
            IsSuspended = false;
        }

        private void Suspend()
        {
            // Deregistering first stops manager messages from adding or removing wrappers while
            // they are being torn down.
            DeregisterMessenger(Messenger);
            var multiTraceRecordViewModels = MultiTraceRecordViewModels?.ToList();

            if (multiTraceRecordViewModels is null)
            {
                return;
            }

            foreach (var multiTraceResultViewModel in multiTraceRecordViewModels)
            {
                // Each cleanup unhooks, removes and disposes one wrapper; the loop runs over its
                // own copy of the list.
                CleanupMultiTraceRecord(multiTraceResultViewModel);
            }

            lock (_traceResultsLock)
            {
                MultiTraceRecordViewModels.Clear();
            }

            InvalidateCommands();
            IsSuspended = true;
        }

        /// <summary>
        /// Creates and wires a wrapper for a record; null input is ignored. Every subscription made
        /// here is undone in CleanupMultiTraceRecord, so the two methods must change together.
        /// </summary>
        private void InitMultiTraceRecord(IMultiTraceRecord multiTraceResult)
        {
            if (multiTraceResult is null)
            {
                return;
            }

            // Renaming looks only at existing names that begin with "MultiTestData". If
            // "MultiTestData" and "MultiTestData1" exist, an incoming "MultiTestData" tries
            // "MultiTestData1" and then "MultiTestData2", which is kept. The new name is written
            // back onto the record itself.
            var multiTraceResultNames = _multiTraceRecordViewModels.Where(x => x.Name.StartsWith("MultiTestData")).Select(y => y.Name).ToList();
            string newName = multiTraceResult.Name;
            int whileCounter = 1;
            while (multiTraceResultNames.Contains(newName))
            {
                newName = multiTraceResult.Name + whileCounter;
                whileCounter++;
            }
            multiTraceResult.Name = newName;

            var multiTraceRecordViewModel = new MultiTraceRecordViewModel(multiTraceResult, ResolveNeeds, _multiTraceRecordSerializer);
            // Supplies the wrapper with the same services this view model received.
            ResolveNeeds(multiTraceRecordViewModel);

            multiTraceRecordViewModel.Removed += OnRemovedMultiTraceRecordWrapper;
            multiTraceRecordViewModel.PropertyChanged += MultiTraceRecordViewModel_PropertyChanged;
            multiTraceRecordViewModel.TraceRecordsViewModel.PropertyChanged += TraceRecordsViewModel_PropertyChanged;
            // A changed X axis may change whether sync is possible, so sync is rechecked.
            multiTraceRecordViewModel.TraceRecordsViewModel.XAxisChanged += XAxisChanged;

            // The list change is made under the lock shared with cleanup and snapshot reads.
            lock (_traceResultsLock)
            {
                _multiTraceRecordViewModels.Add(multiTraceRecordViewModel);
            }

            InvalidateCommands();
        }

        /// <summary>
        /// Notifies bindings first and then clears the user's sync choice when sync is no longer
        /// possible. Going through the property also rebuilds the chart group.
        /// </summary>
        private void UpdateSyncMultiCharts()
        {
            OnPropertyChanged(nameof(CanSyncMultiChart));
            if (!CanSyncMultiChart)
            {
                SyncMultiCharts = false;
            }
        }

        private void XAxisChanged(object sender, EventArgs e)
        {
            UpdateSyncMultiCharts();
        }

        /// <summary>
        /// This is an async void handler, so any exception is caught and logged here. The message
        /// text depends on the removal mode; an unlisted mode leaves it empty.
        /// </summary>
        private async void OnRemovedMultiTraceRecordWrapper(object sender, RemoveTraceRecordViewModelEventArgs e)
        {
            try
            {
                await Task.Delay(200);

                var message = string.Empty;
                switch (e.RemoveTraceMode)
                {
                    case RemoveTraceMode.Single:
                        message = LocalizedTexts.MultiTraceVisualizationDeleteTraceText;
                        break;
                    case RemoveTraceMode.All:
                        message = LocalizedTexts.MultiTraceVisualizationDeleteAllTracesText;
                        break;
                    case RemoveTraceMode.AllButThis:
                        message = LocalizedTexts.MultiTraceVisualizationDeleteAllTracesButThisText;
                        break;
                }

                // Without a dialog service the result stays No, and nothing is deleted.
                var deleteTracesTask = HostDialogService?.Invoke()
                    ?.ShowMessageDialogAsync(message,
                    LocalizedTexts.MultiTraceVisualizationDeleteTraceTitle, DialogIcon.Question, DialogButtons.YesNo);

                DialogResult result = DialogResult.No;
                if (deleteTracesTask != null)
                {
                    result = (DialogResult)await deleteTracesTask;
                }

                if (result == DialogResult.Yes)
                {
                    // The recordings are copied under the lock, so later removals do not change
                    // the list that is being iterated.
                    List<MultiTraceRecordViewModel> multiTraceRecordViewModels;
                    lock (_traceResultsLock)
                    {
                        multiTraceRecordViewModels = MultiTraceRecordViewModels?.ToList();
                    }
                    switch (e.RemoveTraceMode)
                    {
                        case RemoveTraceMode.Single:
                            {
                                // Single mode deletes only the sender, and only if it is still in
                                // the list.
                                if (multiTraceRecordViewModels?.Count == 0 || !(sender is MultiTraceRecordViewModel multiTraceResultWrapper))
                                {
                                    break;
                                }

                                var index = multiTraceRecordViewModels?.IndexOf(multiTraceResultWrapper);
                                if (index > -1)
                                {
                                    DeleteTraceRecordWrapper(multiTraceResultWrapper);
                                }
                                break;
                            }
                        case RemoveTraceMode.All:
                            {
                                if (multiTraceRecordViewModels is null)
                                {
                                    break;
                                }

                                foreach (var multiTraceResultWrapper in multiTraceRecordViewModels.ToArray())
                                {
                                    DeleteTraceRecordWrapper(multiTraceResultWrapper);
                                }
                                break;
                            }
                        case RemoveTraceMode.AllButThis:
                            {
                                if (multiTraceRecordViewModels?.Count == 0 || !(sender is MultiTraceRecordViewModel multiTraceResultWrapper))
                                {
                                    break;
                                }

                                // AllButThis deletes every recording except the sender, comparing
                                // with Equals.
                                var deleteMultiTraceRecordViewModels = multiTraceRecordViewModels?.Where(x => !Equals(x, multiTraceResultWrapper)).ToArray();
                                if (deleteMultiTraceRecordViewModels is null)
                                {
                                    break;
                                }

                                foreach (var multiTraceResult in deleteMultiTraceRecordViewModels)
                                {
                                    DeleteTraceRecordWrapper(multiTraceResult);
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Nothing is removed from the list here; the manager is asked to remove each trace record
        /// of the recording. A recording emptied this way is later removed as a whole by
        /// TraceRecordsViewModel_PropertyChanged.
        /// </summary>
        private void DeleteTraceRecordWrapper(MultiTraceRecordViewModel multiTraceResultViewModel)
        {
            foreach (var traceRecordViewModel in multiTraceResultViewModel.TraceRecordsViewModel.TraceRecordViewModels)
            {
                MultiTraceRecordManager?.Invoke()
                    ?.RemoveTraceRecord(traceRecordViewModel?.TraceRecord);
            }
        }

        /// <summary>
        /// Queues the work at Background priority on the UI dispatcher, so the property getter that
        /// calls this returns at once and the charts are filled once pending UI work has run.
        /// </summary>
        private void InitializeTraceRecordChartsAsync(IEnumerable<TraceRecordViewModel> traceRecordViewModels)
        {
            Task.Run(() =>
            {
                ApplicationDispatcher.Current.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                {
                    foreach (var traceRecordViewModel in traceRecordViewModels)
                    {
                        // Each trace record fills its chart data, the chart group is rebuilt for
                        // the selected recording, and its viewport is forced to extents-all zoom.
                        traceRecordViewModel.InitChartData();

                        ZalleviaViewPortManager viewportManager = traceRecordViewModel.ViewportManager;

                        UpdateMultiChartGroup(SelectedMultiTraceRecordViewModel?.TraceRecordsViewModel);

                        if (viewportManager != null && viewportManager.ZoomMode != ZoomMode.ExtentsAll)
                        {
                            viewportManager.ZoomMode = ZoomMode.ExtentsAll;
                        }
                    }
                }));
            });
        }

        private void MultiTraceRecordViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Expanding a recording in the view selects it, so expansion and selection stay
            // together.
            if (sender is MultiTraceRecordViewModel multiTraceRecordViewModel && e.PropertyName == nameof(MultiTraceRecordViewModel.IsExpanded) &&
                multiTraceRecordViewModel.IsExpanded)
            {
                SelectedMultiTraceRecordViewModel = multiTraceRecordViewModel;
            }
        }

        private void TraceRecordsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is TraceRecordsViewModel vm))
            {
                return;
            }

            switch (e.PropertyName)
            {
                // A changed trace record list refreshes the bound records. If the owning recording
                // has no trace records left, the manager is asked to remove the whole recording.
                case nameof(TraceRecordsViewModel.TraceRecordViewModels):
                    {
                        OnPropertyChanged(nameof(TraceRecordViewModels));

                        var mtrvm = MultiTraceRecordViewModels.FirstOrDefault(o => o.TraceRecordsViewModel == vm);
                        if ((mtrvm?.TraceRecordsViewModel.TraceRecordViewModels.Count == 0) == true)
                        {
                            MultiTraceRecordManager.Invoke()?.RemoveMultiTraceRecord(mtrvm.MultiTraceRecord);
                        }
                    }
                    break;
                // Selecting a single trace record takes the charts out of the sync group, and
                // clearing it puts them back. Clearing it also restores the recording-level menu
                // state on every trace record.
                case nameof(TraceRecordsViewModel.SelectedTraceRecordViewModel):
                    {
                        UpdateMultiChartGroup(vm);
                        OnPropertyChanged(nameof(IsAnyTraceRecordSelected));
                        OnPropertyChanged(nameof(SelectedTraceRecordChart));
                        OnPropertyChanged(nameof(CanSyncMultiChart));
                        if (vm.SelectedTraceRecordViewModel is null)
                        {
                            ApplyMultiTraceMenuStateToAllTraceRecords(SelectedMultiTraceRecordViewModel);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds the recording's charts to the shared sync group, or takes them out, through the
        /// helper. All recordings use the same fixed group name.
        /// </summary>
        private void UpdateMultiChartGroup(TraceRecordsViewModel traceRecordsViewModel)
        {
            if (traceRecordsViewModel?.TraceRecordViewModels == null)
            {
                return;
            }
            bool isMultiChartGroupEnabled = CanSyncMultiCharts(traceRecordsViewModel);
            TraceChartSyncHelper.UpdateMultiChartGroup(traceRecordsViewModel.TraceRecordViewModels, isMultiChartGroupEnabled, "ZalleviaMultiTraceGroup");
        }

        /// <summary>
        /// Grouping needs sync to be on and no single trace record selected; with sync on and one
        /// trace record selected, the result is false and the charts are ungrouped.
        /// </summary>
        private bool CanSyncMultiCharts(TraceRecordsViewModel traceRecordsViewModel)
        {
            return traceRecordsViewModel?.SelectedTraceRecordViewModel == null && _syncMultiCharts;
        }

        /// <summary>
        /// Reverses InitMultiTraceRecord and the zoom subscription. Events are removed first, so
        /// the disposed wrapper cannot call back, and then it is removed from the list and disposed
        /// under the lock.
        /// </summary>
        private void CleanupMultiTraceRecord(MultiTraceRecordViewModel multiTraceResultViewModel)
        {
            if (multiTraceResultViewModel is null)
            {
                return;
            }

            UnsubscribeZoomStateChangedEvents(multiTraceResultViewModel);
            multiTraceResultViewModel.Removed -= OnRemovedMultiTraceRecordWrapper;
            multiTraceResultViewModel.PropertyChanged -= MultiTraceRecordViewModel_PropertyChanged;
            multiTraceResultViewModel.TraceRecordsViewModel.PropertyChanged -= TraceRecordsViewModel_PropertyChanged;
            multiTraceResultViewModel.TraceRecordsViewModel.XAxisChanged -= XAxisChanged;

            lock (_traceResultsLock)
            {
                _multiTraceRecordViewModels.Remove(multiTraceResultViewModel);
                multiTraceResultViewModel.Dispose();
            }
        }

        private void ImportMultiTraceRecordingTask(object commandParameter)
        {
            // The import runs on the thread pool; only a faulted task reaches
            // TaskExceptionHandler.
            Task.Run(ImportMultiTraceRecordingAsync).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        private async Task ImportMultiTraceRecordingAsync()
        {
            // Offers a single-file open dialog filtered by FileFilter.
            FileDialog fileDialog = new FileDialog
            {
                InitialDirectory = "%HOMEPATH%",
                Filter = FileFilter,
                CheckFileExists = false,
                Multiselect = false,
                Title = LocalizedTexts.OpenCSVFile
            };

            var task = HostDialogService?.Invoke()?.ShowOpenFileDialogAsync(fileDialog);

            DialogResult result = DialogResult.Cancel;
            if (task != null)
            {
                // Blocks the pool thread until the user closes the dialog. With no dialog service
                // the result stays Cancel.
                task.Wait();
                result = task.Result;
            }

            if (result == DialogResult.OK)
            {
                await LoadFile(fileDialog.FileName);
            }
        }

        /// <summary>
        /// IsBusy covers both reading and deserializing, and the finally block resets it on success
        /// and on failure. The whole file is read into memory before it is deserialized.
        /// </summary>
        private async Task LoadFile(string fileName)
        {
            try
            {
                IsBusy = true;
                var multiTraceRecord = DeserializeData(Path.GetFileName(fileName), File.ReadAllBytes(fileName));
                // The new record goes to the manager, not to the list; the wrapper is created when
                // the manager's added message reaches OnMultiTraceRecordAdded.
                MultiTraceRecordManager?.Invoke()?.AddMultiTraceRecord(multiTraceRecord);
            }
            catch (Exception e)
            {
                // Any read or deserialize failure is shown to the user with the exception's
                // message.
                HostDialogService?.Invoke()?.ShowMessageDialogAsync(e.Message, "Error...",
                  DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Asks the view to reset its grid sizes, then disables the reset command until the next
        /// splitter drag.
        /// </summary>
        private void OnResetToResetToDefaultSize(object commandParameter)
        {
            ResetGridRequested?.Invoke();
            SetChartSplitterStatus(false);
        }

        private void OnSplitterDragCompleted(object commandParameter)
        {
            SetChartSplitterStatus(true);
        }

        /// <summary>
        /// Stores the flag read by the reset command's can-execute and asks the command to
        /// re-evaluate it.
        /// </summary>
        private void SetChartSplitterStatus(bool isSplitterActive)
        {
            _isResetToDefaultSizeEnabled = isSplitterActive;
            ChartGridResetToDefaultSizeCommand.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Only ManageCustomViewManagerCommand is refreshed, since its can-execute depends on the
        /// selection.
        /// </summary>
        private void InvalidateCommands()
        {
            ManageCustomViewManagerCommand?.InvalidateCanExecuteAsync();
        }

        private void TaskExceptionHandler(Task task)
        {
            // Logs the first inner exception of the faulted import task as fatal.
            Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
        }
    }
}
