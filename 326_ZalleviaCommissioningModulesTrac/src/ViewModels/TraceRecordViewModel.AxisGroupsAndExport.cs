/*
 * Groups chart channels onto shared Y axes, builds the content item view models for a trace
 * record, reacts to trigger visibility and channel value changes, and exports the record to FMD or
 * CSV files. Each axis-group command picks the first selected channel from ContentViewModels. It
 * passes that channel, the shared AxisGroups dictionary and the YAxes and ChartModifiers
 * collections to VisualizationHelper. It then raises change notifications for the axis properties
 * and zooms to extents. Channel view models are built in one factory that wires their events and
 * records them in TraceRecordChannelContentViewModels, which the value-update handler later
 * searches by name. Both exports show a save dialog through the host dialog service, then
 * serialize and write the file in a continuation of the dialog task, with IsExportingData true
 * while that runs.
 */
using GongSolutions.Wpf.DragDrop;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;
using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.ViewportManagers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public partial class TraceRecordViewModel : ViewModelBase, IsHeaderMarker, IsHeaderContentMarker, INotifyPropertyChanged, IComparable, INeedHostDialogService, INeedMessenger, INeedTraceRecordManager
    {
        #region Methods

        /// <summary>
        /// Moves the first selected channel that is neither combined nor the X axis into the axis
        /// group of the channel passed as parameter. The parameter only supplies the destination
        /// group id, so the channel that moves can be a different one. Example: with the parameter
        /// in group 3 and an ungrouped channel selected, the selected channel joins group 3.
        /// </summary>
        private void AddTraceRecordChannelToAxisGroup(object parameter)
        {
            // Command parameters arrive as object; anything other than a channel view model is
            // ignored.
            if (!(parameter is TraceRecordChannelViewModel traceRecordChannelWrapper))
            {
                return;
            }

            uint? axisGroupIdSource = traceRecordChannelWrapper.AxisGroupId;

            // A parameter channel outside any axis group gives no destination, so nothing changes.
            if (!axisGroupIdSource.HasValue)
            {
                return;
            }

            uint axisGroupId = axisGroupIdSource.Value;

            IEnumerable<TraceRecordChannelViewModel> selectedChannelWrappers = ContentViewModels?.OfType<TraceRecordChannelViewModel>();

            // Null or empty content means there is no selection to move.
            if (selectedChannelWrappers == null || !selectedChannelWrappers.Any())
            {
                return;
            }

            // Already combined channels are skipped here; those are moved by
            // MoveChannelBetweenAxisGroups instead.
            TraceRecordChannelViewModel targetChannelWrapper = selectedChannelWrappers.FirstOrDefault(a => a.IsSelected && !a.IsCombined && !a.IsXAxis);

            if (targetChannelWrapper == null)
            {
                return;
            }

            // A ref argument needs a variable, so the current collection is copied into a local
            // before the helper call.
            ObservableCollection<IAxisViewModel> yAxes = YAxes;

            VisualizationHelper.AddChannelToAxisGroup(axisGroupId, targetChannelWrapper, AxisGroups, ref yAxes);

            // After the change, the last selected member of the destination group drives axis
            // highlighting and the chart grid. The indexer expects the group id to be present in
            // AxisGroups.
            TraceRecordChannelViewModel lastTargetChannelWrapper = VisualizationHelper.GetLastSelectedContentWrapper(AxisGroups[axisGroupId]);
            lastTargetChannelWrapper?.UpdateAxisHighlighting();
            UpdateChartGrid(lastTargetChannelWrapper);

            RefreshAxisGroupPropertiesAndResetZoom();
        }

        /// <summary>
        /// Takes the first selected, combined, non-X channel out of the group named by the
        /// parameter's AxisGroupId. Both the parameter and the target must already be combined.
        /// </summary>
        private void RemoveTraceRecordChannelFromAxisGroup(object parameter)
        {
            if (!(parameter is TraceRecordChannelViewModel traceRecordChannelWrapper))
            {
                return;
            }

            uint? axisGroupIdSource = traceRecordChannelWrapper.AxisGroupId;

            if (!traceRecordChannelWrapper.IsCombined || !axisGroupIdSource.HasValue)
            {
                return;
            }

            uint axisGroupId = axisGroupIdSource.Value;

            IEnumerable<TraceRecordChannelViewModel> selectedChannelWrappers = ContentViewModels?.OfType<TraceRecordChannelViewModel>();

            if (selectedChannelWrappers == null || !selectedChannelWrappers.Any())
            {
                return;
            }

            TraceRecordChannelViewModel targetChannelWrapper = selectedChannelWrappers.FirstOrDefault(a => a.IsSelected && a.IsCombined && !a.IsXAxis);

            if (targetChannelWrapper == null)
            {
                return;
            }
            
            ObservableCollection<IAxisViewModel> yAxes = YAxes;

            ObservableCollection<IChartModifier> chartModifiers = ChartModifiers;

            // If the id is no longer in AxisGroups, the command ends without changes.
            if (!AxisGroups.TryGetValue(axisGroupId, out IEnumerable<TraceRecordChannelViewModel> axisGroup))
            {
                return;
            }

            // With more than two members, the group still holds at least two channels after losing
            // one, so only the target is removed. With two or fewer members, the whole group is
            // handed to SplitAxes instead. Example: a group of three leaves two combined channels,
            // while a group of two is split.
            if (axisGroup.Count() > 2)
            {
                VisualizationHelper.RemoveChannelFromAxisGroup(axisGroupId, targetChannelWrapper, AxisGroups, ref yAxes, XAxisId);
            }
            else
            {
                VisualizationHelper.SplitAxes(axisGroupId, AxisGroups, ref yAxes, ref chartModifiers, XAxisId);
            }

            RefreshAxisGroupPropertiesAndResetZoom();
        }

        /// <summary>
        /// Moves the first selected combined channel from its own group into the parameter
        /// channel's group. It is first taken out of its current group under the same more-than-two
        /// rule as RemoveTraceRecordChannelFromAxisGroup, then added to the destination. Example: a
        /// target in a two-member group 1 with the parameter in group 2 splits group 1, then adds
        /// the target to group 2.
        /// </summary>
        private void MoveChannelBetweenAxisGroups(object parameter)
        {
            if (!(parameter is TraceRecordChannelViewModel traceRecordChannelWrapper))
            {
                return;
            }

            uint? axisGroupIdSource = traceRecordChannelWrapper.AxisGroupId;

            if (!traceRecordChannelWrapper.IsCombined || !axisGroupIdSource.HasValue)
            {
                return;
            }


            IEnumerable<TraceRecordChannelViewModel> selectedChannelWrappers = ContentViewModels?.OfType<TraceRecordChannelViewModel>();

            if (selectedChannelWrappers == null || !selectedChannelWrappers.Any())
            {
                return;
            }

            TraceRecordChannelViewModel targetChannelWrapper = selectedChannelWrappers.FirstOrDefault(a => a.IsSelected && a.IsCombined && !a.IsXAxis);

            // The target's own group id is the source group; without it there is nothing to leave.
            if (targetChannelWrapper?.AxisGroupId == null)
            {
                return;
            }

            ObservableCollection<IAxisViewModel> yAxes = YAxes;
            ObservableCollection<IChartModifier> chartModifiers = ChartModifiers;

            // axisGroupId is the destination and comes from the parameter, while the source is the
            // target's own AxisGroupId.
            uint axisGroupId = axisGroupIdSource.Value;

            if (!AxisGroups.TryGetValue(targetChannelWrapper.AxisGroupId.Value, out IEnumerable<TraceRecordChannelViewModel> axisGroup))
            {
                return;
            }

            if (axisGroup.Count() > 2)
            {
                VisualizationHelper.RemoveChannelFromAxisGroup(targetChannelWrapper.AxisGroupId.Value, targetChannelWrapper, AxisGroups, ref yAxes, XAxisId);
            }
            else
            {
                VisualizationHelper.SplitAxes(targetChannelWrapper.AxisGroupId.Value, AxisGroups, ref yAxes, ref chartModifiers, XAxisId);
            }

            // Adding comes after the removal or split, so the source group is updated before the
            // destination.
            VisualizationHelper.AddChannelToAxisGroup(axisGroupId, targetChannelWrapper, AxisGroups, ref yAxes);

            TraceRecordChannelViewModel lastTargetChannelWrapper = VisualizationHelper.GetLastSelectedContentWrapper(AxisGroups[axisGroupId]);
            lastTargetChannelWrapper?.UpdateAxisHighlighting();
            UpdateChartGrid(lastTargetChannelWrapper);

            RefreshAxisGroupPropertiesAndResetZoom();
        }

        /// <summary>
        /// Raises change notifications for the axis-related properties so bindings reread them,
        /// then zooms to extents to fit the new axis layout. It is the last step of the three
        /// group-editing commands.
        /// </summary>
        private void RefreshAxisGroupPropertiesAndResetZoom()
        {
            OnPropertyChanged(nameof(YAxes));
            OnPropertyChanged(nameof(ChartModifiers));
            OnPropertyChanged(nameof(XAxisId));
            OnPropertyChanged(nameof(YAxisId));
            OnZoomToExtentsCommand();
        }

        /// <summary>
        /// Combines the Y axes of every selected non-X channel. An empty selection returns before
        /// any collection is touched.
        /// </summary>
        private void OnCombineAxesCommand()
        {
            // A null from GetSelectedChannelWrappers becomes an empty array, so the check below
            // covers both cases.
            TraceRecordChannelViewModel[] selectedWrappers = GetSelectedChannelWrappers()?.ToArray() ?? Array.Empty<TraceRecordChannelViewModel>();

            if (!selectedWrappers.Any())
            {
                return;
            }

            ObservableCollection<IAxisViewModel> yAxes = YAxes;
            ObservableCollection<IChartModifier> chartModifiers = ChartModifiers;

            VisualizationHelper.CombineAxes(selectedWrappers, AxisGroups, ColorPicker, ref yAxes, ref chartModifiers);

            // The last selected of the combined channels decides highlighting and the chart grid,
            // as in the group-editing commands.
            TraceRecordChannelViewModel lastSelectedWrapper = VisualizationHelper.GetLastSelectedContentWrapper(selectedWrappers);
            lastSelectedWrapper?.UpdateAxisHighlighting();
            UpdateChartGrid(lastSelectedWrapper);

            OnPropertyChanged(nameof(YAxes));
            OnPropertyChanged(nameof(ChartModifiers));
            OnPropertyChanged(nameof(XAxisId));
            OnPropertyChanged(nameof(YAxisId));
            // This path also raises CanSplitAxes and calls OnSignalsChanged before zooming, which
            // RefreshAxisGroupPropertiesAndResetZoom does not do.
            OnPropertyChanged(nameof(CanSplitAxes));
            OnSignalsChanged();

            OnZoomToExtentsCommand();
        }

        /// <summary>
        /// Returns null when ContentViewModels is null. Otherwise it returns the selected channel
        /// view models, without the X-axis channel, evaluated lazily.
        /// </summary>
        private IEnumerable<TraceRecordChannelViewModel> GetSelectedChannelWrappers()
        {
            return ContentViewModels?.Where(x => x is TraceRecordChannelViewModel wrapper && wrapper.IsSelected && !wrapper.IsXAxis).Cast<TraceRecordChannelViewModel>();
        }

        /// <summary>
        /// Decides whether combining is enabled, judged from the selected chart series rather than
        /// the content list. It needs at least two selected series whose tagged channels are
        /// neither the X axis nor already combined, and that all share the first one's unit and
        /// value type. Example: two selected double series in the same unit give true; adding a
        /// third in another unit gives false.
        /// </summary>
        private bool CombineAxesCanExecute()
        {
            // Cast expects every selected series to be a LineRenderableSeriesViewModel.
            List<LineRenderableSeriesViewModel> seriesViewModels = RenderableSeriesViewModels?.Where(x => x?.IsSelected == true).Cast<LineRenderableSeriesViewModel>().ToList();

            // Covers both a null list and fewer than two series, because the lifted comparison is
            // false for null.
            if (!(seriesViewModels?.Count > 1))
            {
                return false;
            }

            TraceRecordChannelViewModel firstWrapper = seriesViewModels.First().Tag as TraceRecordChannelViewModel;

            if (firstWrapper?.IsXAxis == true)
            {
                return false;
            }

            // The first series sets the reference unit and value type. The loop checks it again as
            // well, so a combined first channel is still rejected.
            string unit = firstWrapper?.TraceRecordChannel.Unit;
            Type valueType = firstWrapper?.TraceRecordChannel.ValueType;

            foreach (LineRenderableSeriesViewModel item in seriesViewModels)
            {
                TraceRecordChannelViewModel wrapper = item?.Tag as TraceRecordChannelViewModel;

                if (wrapper?.IsXAxis == true)
                {
                    return false;
                }

                if (wrapper?.IsCombined == true)
                {
                    return false;
                }

                // Object.Equals treats two null units as equal, so channels without a unit can
                // still be combined.
                if (!Equals(wrapper?.TraceRecordChannel?.Unit, unit))
                {
                    return false;
                }

                // Value types are compared as Type references.
                if (wrapper?.TraceRecordChannel?.ValueType != valueType)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one channel view model to ContentViewModels. The factory has already put it into
        /// TraceRecordChannelContentViewModels, so it ends up in both lists.
        /// </summary>
        internal TraceRecordChannelViewModel CreateNewChannelContent(ITraceRecordChannel traceRecordChannel)
        {
            TraceRecordChannelViewModel result = CreateTraceRecordChannelViewModel(traceRecordChannel);
            ContentViewModels.Add(result);

            OnPropertyChanged(nameof(ContentViewModels));

            return result;
        }

        #endregion

        #region Create and Initialize

        /// <summary>
        /// Builds the initial content list: one view model per channel in record order, followed by
        /// at most one trigger view model. Only data and diagnosis triggers add an entry; a null or
        /// other trigger adds nothing.
        /// </summary>
        private ObservableCollection<TraceRecordContentItemViewModel> CreateContentItems()
        {
            ObservableCollection<TraceRecordContentItemViewModel> result = new ObservableCollection<TraceRecordContentItemViewModel>();

            foreach (ITraceRecordChannel traceRecordChannel in TraceRecord.TraceRecordChannels)
            {
                result.Add(CreateTraceRecordChannelViewModel(traceRecordChannel));
            }

            if (TraceRecord.TraceRecordTrigger is TraceRecordDataTrigger traceRecordTrigger)
            {
                TraceRecordDataTriggerViewModel triggerWrapper = new TraceRecordDataTriggerViewModel(traceRecordTrigger, this);
                // Trigger visibility changes go to the handler that shows or hides the matching
                // trigger line annotation.
                triggerWrapper.VisibilityChanged += TraceTriggerResultWrapperOnVisibilityChanged;
                result.Add(triggerWrapper);
            }
            else if (TraceRecord.TraceRecordTrigger is TraceRecordDiagnosisTrigger traceRecordDiagnosisTrigger)
            {
                TraceRecordDiagnosisTriggerViewModel triggerWrapper = new TraceRecordDiagnosisTriggerViewModel(traceRecordDiagnosisTrigger, this);
                triggerWrapper.VisibilityChanged += TraceTriggerResultWrapperOnVisibilityChanged;
                result.Add(triggerWrapper);
            }

            return result;
        }
        
        /// <summary>
        /// Single factory for channel view models, used for both the initial list and later
        /// additions. Every channel therefore gets the same event wiring and is recorded in
        /// TraceRecordChannelContentViewModels.
        /// </summary>
        private TraceRecordChannelViewModel CreateTraceRecordChannelViewModel(ITraceRecordChannel traceRecordChannel)
        {
            // The channel whose id equals the record's TimeChannelId is flagged as the time
            // channel.
            TraceRecordChannelViewModel channelViewModel =
                new TraceRecordChannelViewModel(
                    traceRecordChannel, 
                    this, 
                    traceRecordChannel.ChannelId == TraceRecord.TimeChannelId);

            // Dependencies are resolved before events are attached; when _resolveNeeds is null,
            // nothing is injected.
            _resolveNeeds?.Invoke(channelViewModel);

            channelViewModel.VisibilityChanged += TraceChannelResultWrapperOnVisibilityChanged;
            channelViewModel.SetAsPrimaryAxis += TraceChannelResultWrapperOnSetAsPrimaryAxis;
            channelViewModel.SetAsXAxis += OnSetAsXAxis;
            channelViewModel.SplitAxisGroup += OnSplitAxisGroup;
            channelViewModel.SelectedChanged += TraceChannelResultWrapperOnSelectedChanged;

            // Only computed channels can be removed, so only they get the Remove handler.
            if (traceRecordChannel is IComputedTraceRecordChannel)
            {
                channelViewModel.Remove += OnRemoveTraceRecordChannel;
            }

            TraceRecordChannelContentViewModels.Add(channelViewModel);

            return channelViewModel;
        }

        #endregion

        #region TraceRecordContentTriggerResult
        /// <summary>
        /// Keeps a trigger's line annotation in step with the trigger's visibility. Events from
        /// other senders, and charts without annotations, are ignored.
        /// </summary>
        private void TraceTriggerResultWrapperOnVisibilityChanged(object sender, EventArgs e)
        {
            if (!(sender is TraceRecordTriggerViewModel traceTriggerResultWrapper))
            {
                return;
            }

            if (AnnotationViewModels == null || AnnotationViewModels.Count == 0)
            {
                return;
            }

            // The annotation is matched by the trigger view model it references, and only the
            // first match is changed.
            IAnnotationViewModel triggerLineAnnotation = AnnotationViewModels.FirstOrDefault(x =>
                (x is TriggerLineAnnotationViewModel triggerLineAnnotationViewModel &&
                 Equals(triggerLineAnnotationViewModel.TraceRecordTriggerViewModel, traceTriggerResultWrapper)));

            if (triggerLineAnnotation != null)
            {
                triggerLineAnnotation.IsHidden = !traceTriggerResultWrapper.IsVisible;
                // Invalidating the viewport makes the chart redraw with the new hidden state.
                ViewportManager.InvalidateElement();
            }
        }
        #endregion

        /// <summary>
        /// Gets the content of the trace record as CSV as a <see cref="string"/>
        /// </summary>
        private string GetClipboardCsv()
        {
            // The CSV bytes from the serializer are decoded as UTF-8 text.
            return Encoding.UTF8.GetString(_traceRecordSerializer.Serialize(TraceRecord, FileFormat.CSV_V1_0));
        }

        /// <summary>
        /// Replaces each run of characters between invalid file-name characters by splitting on
        /// them and rejoining with underscores. Example: "Axis:1/2" becomes "Axis_1_2", and a null
        /// name gives an empty string.
        /// </summary>
        private static string GetSafeTraceExportFileName(string name)
        {
            string safeName = name ?? "";

            return string.Join("_", safeName.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Exports the record as FMD. It shows the save dialog and, only if the user confirms,
        /// serializes and writes the file inside a continuation of the dialog task. The method
        /// returns as soon as the dialog is started, and a null TraceRecord does nothing.
        /// </summary>
        private void ExportTraceAsync()
        {
            if (TraceRecord != null)
            {
                FileDialog saveFileDialog = new FileDialog
                {
                    InitialDirectory = "%HOMEPATH%",
                    Filter = LocalizedTexts.FMDFileFilter + " | *.fmd",
                    FileName = GetSafeTraceExportFileName(TraceRecord.Name),
                    AddExtension = true,
                    DefaultExt = ".fmd"
                };

                // HostDialogService is a delegate; a missing delegate or service is logged and the
                // export is dropped.
                IToolHostDialogService hostDialogService = HostDialogService?.Invoke();

                if (hostDialogService == null)
                {
                    Messenger.Logger.Error("HostDialogService is NULL, cannot export Trace as FMD...");
                    return;
                }

                Task<DialogResult> task = hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);

                // The continuation runs once the dialog task has completed, so reading task.Result
                // here does not block.
                task.ContinueWith(a =>
                {
                    if (task.Result == DialogResult.Ok)
                    {
                        try
                        {
                            // Start time in DateTime ticks (100 ns units) for the serialization
                            // measurement.
                            long startTime = DateTime.Now.Ticks;

                            // Set inside the try, so the finally below clears it even when
                            // serialization or writing throws.
                            IsExportingData = true;

                            byte[] clipboardBytes = _traceRecordSerializer.Serialize(TraceRecord, FileFormat.FMD_V1_1);

                            // An empty result is turned into an exception, so the user sees the
                            // error dialog instead of getting an empty file.
                            if (clipboardBytes == null || !clipboardBytes.Any())
                            {
                                throw new Exception("No trace data available.");
                            }

                            // The end time is taken right after serialization, so the reported
                            // span does not include the file write.
                            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(
                                startTime,
                                DateTime.Now.Ticks,
                                $"TraceRecordViewModel.ExportTraceAsync - Serialize: {TraceRecord.Name}");

                            Messenger?.Send(
                                CommonMessageTypeDefines.SendTimeMeasureInformation,
                                this,
                                new DataMessageArgs<ITimeMeasureInformation>(
                                    timeMeasureInformation,
                                    LoggingLevel.Info,
                                    timeMeasureInformation.DisplayText),
                                "ExportTraceAsync");

                            // Appending .fmd is important, because if the user explicitly typed in a name and didn't specify a file extension, we are not allowed to overwrite the value of FileDialog.FileNames.
                            string filePath = saveFileDialog.FileName;
                            // The check is case-sensitive: "trace" becomes "trace.fmd",
                            // "trace.fmd" stays unchanged, and "trace.FMD" becomes
                            // "trace.FMD.fmd".
                            if (!filePath.EndsWith(".fmd"))
                            {
                                filePath += ".fmd";
                            }

                            // WriteAllBytes creates the file, or overwrites it if it exists.
                            File.WriteAllBytes(filePath, clipboardBytes);
                        }
                        catch (Exception exception)
                        {
                            // Any failure while serializing, measuring or writing is shown to the
                            // user as a message dialog, which is not awaited.
                            hostDialogService.ShowMessageDialogAsync(exception.Message, "Error...", DialogIcon.Error, DialogButtons.Ok);
                        }
                        finally
                        {
                            IsExportingData = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Same flow as ExportTraceAsync but with the CSV filter, extension and serializer format.
        /// The bytes written are the same CSV that GetClipboardCsv decodes.
        /// </summary>
        private void ExportTraceAsCsvAsync()
        {
            if (TraceRecord != null)
            {
                FileDialog saveFileDialog = new FileDialog
                {
                    InitialDirectory = "%HOMEPATH%",
                    Filter = LocalizedTexts.CSVFileFilter + " | *.csv",
                    FileName = GetSafeTraceExportFileName(TraceRecord.Name),
                    AddExtension = true,
                    DefaultExt = ".csv"
                };

                IToolHostDialogService hostDialogService = HostDialogService?.Invoke();

                if (hostDialogService == null)
                {
                    Messenger.Logger.Error("HostDialogService is NULL, cannot export Trace as CSV...");
                    return;
                }

                Task<DialogResult> task = hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);

                task.ContinueWith(a =>
                {
                    if (task.Result == DialogResult.Ok)
                    {
                        try
                        {
                            long startTime = DateTime.Now.Ticks;

                            IsExportingData = true;

                            byte[] clipboardBytes = _traceRecordSerializer.Serialize(TraceRecord, FileFormat.CSV_V1_0);

                            if (clipboardBytes == null || !clipboardBytes.Any())
                            {
                                throw new Exception("No trace data available.");
                            }

                            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(
                                startTime,
                                DateTime.Now.Ticks,
                                $"TraceRecordViewModel.ExportTraceAsync - Serialize: {TraceRecord.Name}");

                            Messenger?.Send(
                                CommonMessageTypeDefines.SendTimeMeasureInformation,
                                this,
                                new DataMessageArgs<ITimeMeasureInformation>(
                                    timeMeasureInformation,
                                    LoggingLevel.Info,
                                    timeMeasureInformation.DisplayText),
                                "ExportTraceAsync");

                            string filePath = saveFileDialog.FileName;
                            // A name typed without an extension gets ".csv" appended; for example
                            // "trace" becomes "trace.csv".
                            if (!filePath.EndsWith(".csv"))
                            {
                                filePath += ".csv";
                            }

                            File.WriteAllBytes(filePath, clipboardBytes);
                        }
                        catch (Exception exception)
                        {
                            hostDialogService.ShowMessageDialogAsync(exception.Message, "Error...", DialogIcon.Error, DialogButtons.Ok);
                        }
                        finally
                        {
                            IsExportingData = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// The wizard is built over the record and its current channel view models, with ShowWizard
        /// already true, and stored in ComputedTraceRecordChannelWizard.
        /// </summary>
        private void OnAddComputedChannelCommand(object obj)
        {
            ComputedTraceRecordChannelWizard =
                new ComputedTraceRecordChannelWizard(
                    TraceRecord,
                    ContentViewModels.Where(x => x is TraceRecordChannelViewModel).Cast<TraceRecordChannelViewModel>(),
                    null,
                    ColorPicker)
                {ShowWizard = true};
        }

        /// <summary>
        /// Refreshes the chart series of a channel whose values changed. It needs a time channel
        /// with an axis id, a view model with the channel's name and a content entry whose
        /// Container is the changed channel. If any of these is missing, the handler ends without
        /// changes.
        /// </summary>
        private void OnChannelValueUpdated(object sender, DataEventArgs<ITraceRecordChannel> args)
        {
            if (args?.Data == null)
            {
                return;
            }

            TraceRecordChannelViewModel timeWrapper = ContentViewModels?.OfType<TraceRecordChannelViewModel>().FirstOrDefault(x => x.IsTimeChannel);

            if (timeWrapper == null)
            {
                return;
            }

            // First expects a channel view model with this name and throws if there is none; the
            // lookup is by Name, not by reference.
            TraceRecordChannelViewModel channelViewModel =
                TraceRecordChannelContentViewModels.First(x => x.Name == args.Data.Name);

            if (channelViewModel.AxisViewModel == null)
            {
                return;
            }

            if (TraceRecord == null)
            {
                return;
            }

            if (timeWrapper.AxisViewModel?.Id == null)
            {
                return;
            }

            // The type check only confirms that the changed channel has a matching content entry;
            // the view model used below is the one found by name.
            if (ContentViewModels?.FirstOrDefault(x => Equals(x.Container, args.Data)) is TraceRecordChannelViewModel)
            {
                IRenderableSeriesViewModel seriesViewModel = channelViewModel.SeriesViewModel;

                // Data points are updated before the series is rebuilt, so the new data series
                // reads current values.
                channelViewModel.UpdateDataPoints();

                // The X-axis channel is the one whose axis id matches XAxisId, which is not
                // necessarily the time channel.
                TraceRecordChannelViewModel xAxisViewModel =
                    ContentViewModels.FirstOrDefault(x => (x as TraceRecordChannelViewModel)?.AxisViewModel?.Id ==
                                                          XAxisId) as TraceRecordChannelViewModel;

                if (xAxisViewModel == null)
                {
                    return;
                }

                if (seriesViewModel == null)
                {
                    return;
                }

                // The channel's values are paired with the X channel's ordered values; IsXUnsorted
                // tells the factory whether X may be out of order.
                seriesViewModel.DataSeries = channelViewModel.CreateDataSeries(xAxisViewModel.OrderedDataPoints.Select(y => y.Value),
                    IsXUnsorted);

                // The current series and modifiers are copied here so the bound collections can be
                // cleared and rebuilt below.
                List<IRenderableSeriesViewModel> series = RenderableSeriesViewModels?.ToList();
                List<IChartModifier> modifiers = ChartModifiers?.ToList();

                if (series == null || modifiers == null)
                {
                    return;
                }

                // For a primary-axis channel, the bound collections are set to null and then
                // replaced by new collections built from the copies, so bindings receive new
                // instances.
                if (args.Data.IsPrimaryAxis)
                {
                    RenderableSeriesViewModels = null;
                    ChartModifiers = null;

                    // Skips the first channel, then sets IsXRangeShiftValid if any other channel's
                    // point count is a multiple of 5; this handler never resets it. Example:
                    // counts 10, 7, 15 give true because of the 15.
                    if (TraceRecordChannelContentViewModels.Skip(1).Any(x => x.OrderedDataPoints.Count % 5 == 0))
                    {
                        _viewportManager.IsXRangeShiftValid = true;
                    }

                    // Added back only when no entry has the same display name, so no duplicate is
                    // created.
                    if (TraceRecordChannelContentViewModels.All(x => x.DisplayName != channelViewModel.DisplayName))
                    {
                        TraceRecordChannelContentViewModels.Add(channelViewModel);
                    }

                    RenderableSeriesViewModels = new ObservableCollection<IRenderableSeriesViewModel>(series);
                    ChartModifiers = new ObservableCollection<IChartModifier>(modifiers);
                }

                // These notifications are raised for every handled update, including non-primary
                // channels whose series data was replaced in place.
                OnPropertyChanged(nameof(RenderableSeriesViewModels));
                OnPropertyChanged(nameof(ChartModifiers));
            }
        }
    }
}
