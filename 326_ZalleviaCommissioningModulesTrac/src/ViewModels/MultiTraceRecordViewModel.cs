using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Wizards;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SciChart.Charting.Visuals;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// Represents a view model for displaying and managing results of a multi trace record...
    /// </summary>
    public class MultiTraceRecordViewModel : ViewModelBase, INeedMessenger, INeedHostDialogService, ISuspendableViewModel
    {
        #region Member attributes...
        // Used to get the current multi trace record.
        private readonly IMultiTraceRecordSerializer _multiTraceRecordSerializer;

        // Stores the multi trace record that is represented by this result view model.
        private IMultiTraceRecord _multiTraceRecord;

        // Stores the messenger...
        private IMessenger _messenger;

        // Handles the pop up to rename a multi trace record...
        private ChangeNameWizard _renameMultiTraceRecordPopupWizard;

        // Holds the sci chart control (needed for exporting chart to image file)...
        private object _multiChartControl;

        // To support suspending...
        private bool _isSuspended;

        // Informs the UI to show or hide its tooltip control...
        private bool _showTooltip;

        // Informs the UI to copy and block viewport edit...
        private bool _copyAndBlockViewPortEdit;

        // Stores the property value for the currently selected custom view view model...
        private MultiTraceRecordCustomViewViewModel _selectedCustomView;

        // Used to hand over the needs to the created sub view models...
        private readonly Action<object> _resolveNeeds;

        // Guards the access to the custom views collection...
        private readonly object _traceResultsLock = new object();
        #endregion

        #region Event handling...
        /// <summary>
        /// Event to inform about the removal of a multi trace record...
        /// </summary>
        public event EventHandler<RemoveTraceRecordViewModelEventArgs> Removed;
        #endregion

        #region Properties...
        /// <summary>
        /// Used to create toast messages and so on...
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Gets or sets the selected custom view...
        /// </summary>
        public MultiTraceRecordCustomViewViewModel SelectedCustomView
        {
            get => _selectedCustomView;
            set
            {
                _selectedCustomView = value;
                InvalidateCommands();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the operate custom views...
        /// </summary>
        public ObservableCollection<MultiTraceRecordCustomViewViewModel> CustomViews { get; } = new ObservableCollection<MultiTraceRecordCustomViewViewModel>();

        /// <summary>
        /// Gets or sets whether the parent is selected in the visual...
        /// </summary>
        public bool IsParentSelectedInVisual { get; set; } = true;

        /// <summary>
        /// Determines whether the custom view can be displayed in the test application...
        /// </summary>
        private bool _canShowTestAppCustomViewSideBar = true;
        public bool CanShowTestAppCustomViewSideBar
        {
            get => _canShowTestAppCustomViewSideBar;
            set
            {
                _canShowTestAppCustomViewSideBar = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The view related to the TraceRecords...
        /// </summary>
        public TraceRecordsViewModel TraceRecordsViewModel { get; }

        /// <summary>
        /// Is true if this view is suspended...
        /// </summary>
        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (value == _isSuspended)
                {
                    return;
                }
                _isSuspended = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This command removes a single multi trace record.
        /// </summary>
        public ICommand RemoveCommand { get; }

        /// <summary>
        /// This command removes all multi trace records.
        /// </summary>
        public ICommand RemoveAllCommand { get; }

        /// <summary>
        /// This command removes all multi trace records but this one.
        /// </summary>
        public ICommand RemoveAllButThisCommand { get; }

        /// <summary>
        /// This command renames the multi trace record.
        /// </summary>
        public ICommand RenameCommand { get; }

        /// <summary>
        /// This command adds a view...
        /// </summary>
        public ICommand AddViewCommand { get; }

        /// <summary>
        /// This command exports a multi trace record.
        /// </summary>
        public ICommand ExportMultiTraceCommand { get; }

        /// <summary>
        /// This command collapses the multi trace record...
        /// </summary>
        public ICommand CollapseCommand { get; }

        /// <summary>
        /// This command expands the multi trace record...
        /// </summary>
        public ICommand ExpandCommand { get; }

        /// <summary>
        /// This command combines all axes...
        /// </summary>
        public RelayCommand CombineAllAxesCommand { get; }

        /// <summary>
        /// This command splits all axes...
        /// </summary>
        public RelayCommand SplitAllAxesCommand { get; }

        /// <summary>
        /// This command undoes the zooming.
        /// </summary>
        public RelayCommand UndoCommand { get; }

        /// <summary>
        /// This command redoes the zooming.
        /// </summary>
        public RelayCommand RedoCommand { get; }

        /// <summary>
        /// This command zooms the best fit...
        /// </summary>
        public RelayCommand ZoomToYExtentsCommand { get; }

        /// <summary>
        /// This command zooms the graphs to extents...
        /// </summary>
        public RelayCommand ZoomToExtentsCommand { get; }

        /// <summary>
        /// This command exports a multi trace record.
        /// </summary>
        public RelayCommand ExportTraceCommand { get; }

        /// <summary>
        /// This command exports a multi trace record as a PNG image.
        /// </summary>
        public RelayCommand ExportAsImageCommand { get; }
        #endregion

        #region construction and initialization...
        /// <summary>
        /// Constructs a new instance...
        /// </summary>
        /// <param name="multiTraceRecord">The multi trace record that is displayed...</param>
        /// <param name="resolveNeeds">This action is used to handover the messenger to the multiple Trace records...</param>
        /// <param name="multiTraceRecordSerializer">Is used to get the current multi trace record...</param>
        public MultiTraceRecordViewModel(IMultiTraceRecord multiTraceRecord, Action<object> resolveNeeds, IMultiTraceRecordSerializer multiTraceRecordSerializer)
        {
            _multiTraceRecordSerializer = multiTraceRecordSerializer;

            _multiTraceRecord = multiTraceRecord;
            _resolveNeeds = resolveNeeds;
            TraceRecordsViewModel = new TraceRecordsViewModel(multiTraceRecord, resolveNeeds, _multiTraceRecordSerializer);

            resolveNeeds(TraceRecordsViewModel);

            TraceRecordsViewModel.PropertyChanged += _traceRecordsViewModel_PropertyChanged;

            RemoveCommand = new RelayCommand(o => InvokeRemove()); // The most right top button for remove a trace record (opened for each trace record in the accordion)...
            RemoveAllCommand = new RelayCommand(o => InvokeRemoveAll()); // Right mouse click on an multi trace record, context menu "Delete All Traces"...
            RemoveAllButThisCommand = new RelayCommand(o => InvokeRemoveAllButThis()); // Right mouse click on an multi trace record, context menu "Delete All But This Trace"...
            RenameCommand = new RelayCommand(o => OnRenameMultiTraceRecordCommand()); // Right mouse click on an multi trace record, context menu "Rename Trace"...
            ExportMultiTraceCommand = new RelayCommand(o => ExportMultiTraceAsync()); // Right mouse click on an multi trace record, context menu "Export Trace"...

            CollapseCommand = new RelayCommand(o => IsExpanded = false); // Collapses all traces, commands (context menu, right mouse click)...
            ExpandCommand = new RelayCommand(o => IsExpanded = true); // Expands all traces, commands (context menu, right mouse click)...

            CombineAllAxesCommand = new RelayCommand(o => InvokeMultiChartCombineAllAxes(), () => TraceRecordsViewModel.TraceRecordViewModels.Any(o => o.CombineAllAxesCommand.CanExecute(null)));
            SplitAllAxesCommand = new RelayCommand(o => InvokeMultiChartSplitAllAxes(), () => TraceRecordsViewModel.TraceRecordViewModels.Any(o => o.SplitAllAxesCommand.CanExecute(null)));
            UndoCommand = new RelayCommand(o => InvokeMultiChartUndo(), () => TraceRecordsViewModel.TraceRecordViewModels.Any(o => o.UndoCommand.CanExecute(null)));
            RedoCommand = new RelayCommand(o => InvokeMultiChartRedo(), () => TraceRecordsViewModel.TraceRecordViewModels.Any(o => o.RedoCommand.CanExecute(null)));
            ZoomToYExtentsCommand = new RelayCommand(o => InvokeMultiChartZoomToYExtents(), () => TraceRecordsViewModel.TraceRecordViewModels.Any(o => o.ZoomToYExtentsCommand.CanExecute(null)));
            ZoomToExtentsCommand = new RelayCommand(o => InvokeMultiChartZoomToExtents(), () => TraceRecordsViewModel.TraceRecordViewModels.Any(o => o.ZoomToExtentsCommand.CanExecute(null)));

            ExportTraceCommand = new RelayCommand(o => ExportMultiTraceAsync()); // Export >> in the animated hamburger menu...  
            ExportAsImageCommand = new RelayCommand(o => OnExportAsImageCommand()); // Export >> in the animated hamburger menu...
            AddViewCommand = new RelayCommand(o =>
            {
                TraceRecordsViewModel.MultiTraceRecordManager?.Invoke()?
                .CreateCustomView(_multiTraceRecord);
            });

            // We want to know about zoom events of our graph...
            SubscribeOrUnsubscribeZoomEvents(true);

            // Add all views of the multi trace record...
            foreach (ITraceRecordCustomView multiTraceRecordCustomView in multiTraceRecord.Views)
            {
                AddView(multiTraceRecordCustomView);
            }
        }
        #endregion

        /// <summary>
        /// When at least one view available...
        /// </summary>
        public bool IsViewAvailable
        {
            get
            {
                return CustomViews.Any();
            }
        }

        /// <summary>
        /// Gets the identifier of a custom view of this multi trace record...
        /// </summary>
        /// <param name="customView">the view...</param>
        /// <returns>the unique name...</returns>
        public string GetDeviceViewIdentifier(MultiTraceRecordCustomViewViewModel customView)
        {
            return Name + " - " + customView.Name;
        }

        #region INeedMessenger interface
        /// <summary>
        /// Gets or sets the messenger providing messaging capabilities...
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
        #endregion

        /// <summary>
        /// Whether the trace record is selected or not...
        /// </summary>
        public bool IsAnyTraceRecordSelected
        {
            get
            {
                return TraceRecordsViewModel.SelectedTraceRecordViewModel != null;
            }
        }

        #region Properties...
        /// <summary>
        /// Gets or sets the MultiTraceRecord...
        /// </summary>
        public IMultiTraceRecord MultiTraceRecord
        {
            get => _multiTraceRecord;
            private set
            {
                _multiTraceRecord = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the result name...
        /// </summary>
        public string Name
        {
            get => _multiTraceRecord?.Name;
            private set
            {
                if (_multiTraceRecord != null)
                {
                    _multiTraceRecord.Name = value;
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the pop up wizard to rename the multi trace record...
        /// </summary>
        public ChangeNameWizard RenameMultiTraceRecordPopupWizard
        {
            get => _renameMultiTraceRecordPopupWizard;
            set
            {
                _renameMultiTraceRecordPopupWizard = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the recording date time...
        /// </summary>
        public DateTime RecordingDateTime
        {
            get => _multiTraceRecord?.RecordingDateTime ?? DateTime.MinValue;
        }

        /// <summary>
        /// Gets the creation date time...
        /// </summary>
        public DateTime CreationDateTime
        {
            get => _multiTraceRecord?.CreationDateTime ?? DateTime.MinValue;
        }

        /// <summary>
        /// Gets or sets the isExpanded property value...
        /// </summary>
        private bool _isExpanded = true;
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets whether the trace recordings are available...
        /// </summary>
        public bool AreMultiTraceRecordingsAvailable
        {
            get => TraceRecordsViewModel.TraceRecordViewModels?.Any() == true;
        }

        /// <summary>
        /// Gets or sets whether the tooltip will be shown...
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
                foreach (TraceRecordViewModel tr in TraceRecordsViewModel.TraceRecordViewModels)
                {
                    tr.ShowTooltip = _showTooltip;
                }

                OnPropertyChanged();
            }
        }

        private bool _showGrid = true;
        public bool ShowGrid
        {
            get => _showGrid;
            set
            {
                _showGrid = value;
                foreach (TraceRecordViewModel tr in TraceRecordsViewModel.TraceRecordViewModels)
                {
                    tr.ShowGrid = _showGrid;
                    tr.ToggleGridCommand?.Execute(null);
                }
                OnPropertyChanged();
            }
        }

        private bool _isLegendVisible;
        public bool IsLegendVisible
        {
            get => _isLegendVisible;
            set
            {
                _isLegendVisible = value;
                foreach (TraceRecordViewModel tr in TraceRecordsViewModel.TraceRecordViewModels)
                {
                    tr.IsLegendVisible = _isLegendVisible;
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether the trace record is in copy&blockingViewport mode...
        /// </summary>
        public bool CopyAndBlockViewPortEdit
        {
            get => _copyAndBlockViewPortEdit;
            set
            {
                _copyAndBlockViewPortEdit = value;
                foreach (TraceRecordViewModel tr in TraceRecordsViewModel.TraceRecordViewModels)
                {
                    tr.CopyAndBlockViewPortEdit = _copyAndBlockViewPortEdit;
                }

                OnPropertyChanged();
            }
        }
        #endregion

        #region Implementation of the ISuspendableViewModel interface...
        /// <summary>
        /// Suspends this view model...
        /// </summary>
        /// <returns>Task for dispatching...</returns>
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
        /// Resumes this view model...
        /// </summary>
        /// <returns>Task for dispatching...</returns>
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
        #endregion

        #region Private helpers...
        /// <summary>
        /// Sets the multi chart control...
        /// </summary>
        /// <param name="multiChartControl">the control...</param>
        internal void SetMultiChartControl(object multiChartControl)
        {
            _multiChartControl = multiChartControl;
        }

        /// <summary>
        /// Invokes the remove pop-up for trace manager...
        /// </summary>
        private void InvokeRemove()
        {
            Removed?.Invoke(this, new RemoveTraceRecordViewModelEventArgs(RemoveTraceMode.Single));
        }

        /// <summary>
        /// Invokes the remove all pop-up for the trace manager...
        /// </summary>
        private void InvokeRemoveAll()
        {
            Removed?.Invoke(this, new RemoveTraceRecordViewModelEventArgs(RemoveTraceMode.All));
        }

        /// <summary>
        /// Invokes the remove all except of the selected pop-up for trace manager...
        /// </summary>
        private void InvokeRemoveAllButThis()
        {
            Removed?.Invoke(this, new RemoveTraceRecordViewModelEventArgs(RemoveTraceMode.AllButThis));
        }

        /// <summary>
        /// Invokes the undo zooming for all charts in this multi trace record...
        /// </summary>
        private void InvokeMultiChartUndo()
        {
            foreach (TraceRecordViewModel traceRecordViewModel in TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecordViewModel.UndoCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Invokes the redo zooming for all charts in this multi trace record...
        /// </summary>
        private void InvokeMultiChartRedo()
        {
            foreach (TraceRecordViewModel traceRecordViewModel in TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecordViewModel.RedoCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Invokes the zoom to Y extents for all charts in this multi trace record...
        /// </summary>
        private void InvokeMultiChartZoomToYExtents()
        {
            foreach (TraceRecordViewModel traceRecordViewModel in TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecordViewModel.ZoomToYExtentsCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Invokes the zoom to extents for all charts in this multi trace record...
        /// </summary>
        private void InvokeMultiChartZoomToExtents()
        {
            foreach (TraceRecordViewModel traceRecordViewModel in TraceRecordsViewModel.TraceRecordViewModels)
            {
                traceRecordViewModel.ZoomToExtentsCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Handles the dialog for exporting the multi trace record as an image...
        /// (by taking a screenshot from the chart control...)
        /// </summary>
        private void OnExportAsImageCommand()
        {
            Task.Run(() =>
            {
                ApplicationDispatcher.Current.Invoke(async () =>
                {
                    using (FileDialog saveFileDialog = new FileDialog
                    {
                        InitialDirectory = "%HOMEPATH%",
                        Filter = $"{LocalizedTexts.PNGFileFilter} | *.png",
                        FileName = GetSafeTraceExportFileName(MultiTraceRecord.Name),
                        AddExtension = true,
                        DefaultExt = ".png"
                    })
                    {
                        IToolHostDialogService toolHostDialogService = HostDialogService?.Invoke();
                        if (toolHostDialogService == null)
                        {
                            Messenger.Logger.Error("HostDialogService is NULL, cannot export Multi Trace as PNG...");
                            return;
                        }

                        if (await toolHostDialogService.ShowSaveFileDialogAsync(saveFileDialog) == DialogResult.OK)
                        {
                            RenderTargetBitmap renderBitmap = GetMultiTraceRecordMultiChartControlImage();
                            if (renderBitmap == null)
                            {
                                Messenger?.Logger.Error("Chart control is not available, cannot export Multi Trace as PNG...");
                                return;
                            }

                            try
                            {
                                using (Stream fileStream = File.Create(saveFileDialog.FileName))
                                {
                                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                                    pngEncoder.Frames.Add(BitmapFrame.Create(renderBitmap));
                                    pngEncoder.Save(fileStream);
                                }
                            }
                            catch (IOException)
                            {
                                await toolHostDialogService.ShowMessageDialogAsync(string.Format(LocalizedTexts.FileBlockedByOtherProcessText, saveFileDialog.FileName),
                                    LocalizedTexts.FileBlockedByOtherProcessTitle, DialogIcon.Error, DialogButtons.Ok);
                            }
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Gets the screenshot from the sci chart 2d control...
        /// </summary>
        /// <returns>the screenshot...</returns>
        private RenderTargetBitmap GetMultiTraceRecordMultiChartControlImage()
        {
            // Use _multiChartControl type to calculate window size... 
            if (!(_multiChartControl is FrameworkElement multiChartControl))
            {
                return null;
            }

            int width = (int)multiChartControl.ActualWidth;
            int height = (int)multiChartControl.ActualHeight;
            if (width == 0 || height == 0)
            {
                return null;
            }

            RenderTargetBitmap rtb = null;

            multiChartControl.Dispatcher.Invoke(() =>
            {
                rtb = new RenderTargetBitmap(width, height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
                rtb.Render(multiChartControl);
            });

            return rtb;
        }

        /// <summary>
        /// Handles the changing of the multi trace record name...
        /// </summary>
        private void OnRenameMultiTraceRecordCommand()
        {
            RenameMultiTraceRecordPopupWizard = new ChangeNameWizard(s => Name = s,
                MultiTraceRecord.Name, LocalizedTexts.NameText, LocalizedTexts.RenameMultiTraceRecordHeaderText, null,
                int.MaxValue,
                LocalizedTexts.MultiTraceRecordText) { ShowWizard = true };
        }

        /// <summary>
        /// Handles the exporting of a multi trace record...
        /// </summary>
        private void ExportMultiTraceAsync()
        {
            if (MultiTraceRecord != null)
            {
                FileDialog saveFileDialog = new FileDialog
                {
                    InitialDirectory = "%HOMEPATH%",
                    Filter = $"{LocalizedTexts.MFMDFileFilter} | *.mfmd",
                    FileName = GetSafeTraceExportFileName(MultiTraceRecord.Name),
                    AddExtension = true,
                    DefaultExt = ".mfmd"
                };

                IToolHostDialogService toolHostDialogService = HostDialogService?.Invoke();
                if (toolHostDialogService == null)
                {
                    Messenger.Logger.Error("HostDialogService is NULL, cannot export Multi trace as MFMD...");
                    return;
                }

                var task = toolHostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                task.ContinueWith((a) =>
                {
                    if (task.Result == DialogResult.OK)
                    {
                        try
                        {
                            Int64 startTicks = DateTime.Now.Ticks;

                            byte[] bytes = _multiTraceRecordSerializer.Serialize(MultiTraceRecord, FileFormat.MFMD_V1_0);

                            if (!(bytes?.Any() ?? false))
                            {
                                throw new Exception("No multi trace data available.");
                            }

                            var serializeTimeMeasure = new TimeMeasureInformation(startTicks, DateTime.Now.Ticks,
                                "MultiTraceRecordViewModel.ExportMultiTraceAsync - Serialize: " + MultiTraceRecord.Name);

                            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                                new DataMessageArgs<ITimeMeasureInformation>(serializeTimeMeasure, default(LoggingLevel), serializeTimeMeasure.DisplayText));

                            var filePath = saveFileDialog.FileName;
                            if (!filePath.EndsWith(".mfmd"))
                            {
                                filePath += ".mfmd";
                            }

                            File.WriteAllBytes(filePath, bytes);
                        }
                        catch (Exception ex)
                        {
                            toolHostDialogService.ShowMessageDialogAsync(ex.Message, "Error...", DialogIcon.Error, DialogButtons.Ok);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Get's resulting trace file name...
        /// </summary>
        /// <param name="name">Trace record name...</param>
        /// <returns>resulting file name...</returns>
        private static string GetSafeTraceExportFileName(string name)
        {
            var safeName = name ?? "";
            return string.Join("_", safeName.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Deregister event handlers on model...
        /// </summary>
        private void Suspend()
        {
            if (IsSuspended)
            {
                return;
            }

            TraceRecordsViewModel.PropertyChanged -= _traceRecordsViewModel_PropertyChanged;
            SubscribeOrUnsubscribeZoomEvents(false);

            // Mark as suspended...
            IsSuspended = true;
        }

        /// <summary>
        /// Register event handlers on model...
        /// </summary>
        private void Resume()
        {
            TraceRecordsViewModel.PropertyChanged += _traceRecordsViewModel_PropertyChanged;
            SubscribeOrUnsubscribeZoomEvents(!IsAnyTraceRecordSelected);

            // Mark as resumed...
            IsSuspended = false;
        }

        /// <summary>
        /// Trace records view model property changed...
        /// </summary>
        /// <param name="sender">who's sending the event...</param>
        /// <param name="e">the property that has changed...</param>
        private void _traceRecordsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(TraceRecordsViewModel.SelectedTraceRecordViewModel))
            {
                return;
            }

            OnPropertyChanged(nameof(IsAnyTraceRecordSelected));
            SubscribeOrUnsubscribeZoomEvents(!IsAnyTraceRecordSelected);
        }

        /// <summary>
        /// Either we want to get informed about zoom state or not...
        /// </summary>
        /// <param name="subscribe">yes or no...</param>
        private void SubscribeOrUnsubscribeZoomEvents(bool subscribe)
        {
            foreach (TraceRecordViewModel tr in TraceRecordsViewModel.TraceRecordViewModels)
            {
                tr.ZoomStateChanged -= OnZoomStateChanged;
                if (subscribe)
                {
                    tr.ZoomStateChanged += OnZoomStateChanged;
                }
            }
        }

        /// <summary>
        /// Is called when a custom view is added...
        /// </summary>
        /// <param name="arg1">sender...</param>
        /// <param name="args">the data...</param>
        private void OnMultiTraceRecordCustomViewAdded(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            if (args?.Data == null
                || !_multiTraceRecord.Views.Contains(args.Data))
            {
                return;
            }

            AddView(args.Data);
        }

        /// <summary>
        /// Is called if a custom view is removed...
        /// </summary>
        /// <param name="arg1">sender...</param>
        /// <param name="args">data...</param>
        private void OnMultiTraceRecordCustomViewRemoved(object arg1, DataMessageArgs<ITraceRecordCustomView> args)
        {
            if (args?.Data == null)
            {
                return;
            }

            RemoveView(args.Data);
        }

        /// <summary>
        /// Adds a view model for the given custom view and selects it...
        /// </summary>
        /// <param name="view">the custom view to add...</param>
        private void AddView(ITraceRecordCustomView view)
        {
            // Do nothing if we already added this as a sub VM...
            if (CustomViews.Any(vm => vm.MultiTraceRecordCustomView == (object)view))
            {
                return;
            }

            var vm = new MultiTraceRecordCustomViewViewModel(_multiTraceRecord, view, _multiTraceRecordSerializer, _resolveNeeds);
            _resolveNeeds?.Invoke(vm);
            vm.Graphs.CollectionChanged += Graphs_CollectionChanged;

            lock (_traceResultsLock)
            {
                CustomViews.Add(vm);
            }
            OnPropertyChanged(nameof(CustomViews));
            SelectedCustomView = vm;
            OnPropertyChanged(nameof(IsViewAvailable));
        }

        /// <summary>
        /// Removes the view model of the given custom view...
        /// </summary>
        /// <param name="view">the custom view to remove...</param>
        private void RemoveView(ITraceRecordCustomView view)
        {
            var vm = CustomViews.FirstOrDefault(vm => vm != null && vm.MultiTraceRecordCustomView == (object)view);

            // Do nothing if not found...
            if (vm != null)
            {
                var removedIndex = CustomViews.IndexOf(vm);

                // Lock
                lock (_traceResultsLock)
                {
                    CustomViews.Remove(vm);
                }
                OnPropertyChanged(nameof(CustomViews));
                OnPropertyChanged(nameof(IsViewAvailable));

                // Adapt selection if currently selected VM is removed...
                if (SelectedCustomView == vm)
                {
                    if (CustomViews.Any())
                    {
                        var newIndex = Math.Min(removedIndex, CustomViews.Count - 1);
                        SelectedCustomView = CustomViews[newIndex];
                    }
                    else
                    {
                        SelectedCustomView = null;
                    }
                }
            }
        }
        #endregion

        #region Sci chart interaction...
        /// <summary>
        /// Graphs for the current view changed...
        /// </summary>
        /// <param name="sender">the collection...</param>
        /// <param name="e">the event...</param>
        private void Graphs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                OnPropertyChanged(nameof(SelectedCustomView));

                InvalidateCommands();
            }
        }

        /// <summary>
        /// Handles the change of the zoom states...
        /// </summary>
        /// <param name="zoomStates">the zoom states...</param>
        private void OnZoomStateChanged(ZoomStates zoomStates)
        {
            InvalidateCommands();
        }

        /// <summary>
        /// Invalidates the commands...
        /// </summary>
        private void InvalidateCommands()
        {
            CombineAllAxesCommand?.InvalidateCanExecuteAsync();
            SplitAllAxesCommand?.InvalidateCanExecuteAsync();
            UndoCommand.InvalidateCanExecuteAsync();
            RedoCommand.InvalidateCanExecuteAsync();
            ZoomToExtentsCommand.InvalidateCanExecuteAsync();
            ZoomToYExtentsCommand.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Invokes the combine all axes for all charts in this multi trace record...
        /// </summary>
        private void InvokeMultiChartCombineAllAxes()
        {
            foreach( TraceRecordViewModel traceRecordViewModel in TraceRecordsViewModel.TraceRecordViewModels )
            {
                RelayCommand command = traceRecordViewModel.CombineAllAxesCommand;
                if ( command.CanExecute(null) )
                    command.Execute(null);
            }

            InvalidateCommands();
        }

        /// <summary>
        /// Invokes the split all axes for all charts in this multi trace record...
        /// </summary>
        private void InvokeMultiChartSplitAllAxes()
        {
            foreach( TraceRecordViewModel traceRecordViewModel in TraceRecordsViewModel.TraceRecordViewModels )
            {
                RelayCommand command = traceRecordViewModel.SplitAllAxesCommand;
                if( command.CanExecute(null) )
                    command.Execute(null);
            }

            InvalidateCommands();
        }
        #endregion

        #region Private helpers...
        /// <summary>
        /// Register for relevant messages...
        /// </summary>
        /// <param name="messenger">The messenger...</param>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(
              TraceMessageTypeDefines.MultiTraceRecordCustomViewAdded, OnMultiTraceRecordCustomViewAdded);
            
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(
              TraceMessageTypeDefines.MultiTraceRecordCustomViewRemoved, OnMultiTraceRecordCustomViewRemoved);
        }

        /// <summary>
        /// Deregister from relevant messages...
        /// </summary>
        /// <param name="messenger">The messenger...</param>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(
                TraceMessageTypeDefines.MultiTraceRecordCustomViewAdded, OnMultiTraceRecordCustomViewAdded);
           
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(
                TraceMessageTypeDefines.MultiTraceRecordCustomViewRemoved, OnMultiTraceRecordCustomViewRemoved);
        }
        #endregion
    }
}
