using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The members of the trace record view model that its commands, its channel view models' events, its messenger and
    // its chart load use, beside the visibility handler, the primary axis search and the image export of the custom
    // view.
    public partial class TraceRecordViewModel
    {
        /// <summary>
        /// Fits both axes to the data.
        /// </summary>
        private void OnZoomToExtentsCommand()
        {
            ApplyZoomMode(ZoomMode.ExtentsAll);
        }

        /// <summary>
        /// Fits the Y axes to the data and keeps the X range.
        /// </summary>
        private void OnZoomToYExtentsCommand()
        {
            ApplyZoomMode(ZoomMode.ExtentsY);
        }

        private void ApplyZoomMode(ZoomMode zoomMode)
        {
            if (ViewportManager == null)
            {
                return;
            }

            ViewportManager.ZoomMode = zoomMode;
            HistoryChangesAppliedFromOtherSource = false;
            ViewportManager.InvalidateElement();
            InvalidateCommands();
        }

        /// <summary>
        /// Hides the selected channels when all of them are visible, else shows them.
        /// </summary>
        private void OnToggleVisibilityCommand()
        {
            var show = !AllSelectedVisible;
            foreach (var channel in ContentViewModels.OfType<TraceRecordChannelViewModel>().Where(x => x.IsSelected && !x.IsXAxis).ToList())
            {
                channel.IsVisible = show;
            }

            OnPropertyChanged(nameof(AllSelectedVisible));
        }

        /// <summary>
        /// Removes the selected computed channels from the trace record (their view models follow its event).
        /// </summary>
        private void OnRemoveComputedChannelsCommand()
        {
            foreach (var computedChannel in ContentViewModels.OfType<TraceRecordChannelViewModel>()
                                                             .Where(x => x.IsSelected)
                                                             .Select(x => x.TraceRecordChannel)
                                                             .OfType<IComputedTraceRecordChannel>()
                                                             .ToList())
            {
                TraceRecord.RemoveComputedChannel(computedChannel);
            }
        }

        /// <summary>
        /// Fits the measurements to the visible ranges of the chart.
        /// </summary>
        private void OnUpdateAnnotationsCommand()
        {
            var xRange = XAxis?.VisibleRange;
            var yRange = YAxes?.FirstOrDefault(x => x.IsPrimaryAxis)?.VisibleRange;
            foreach (var measureAnnotation in AnnotationViewModels?.OfType<IMeasureAnnotationViewModel>().ToList() ??
                                             Enumerable.Empty<IMeasureAnnotationViewModel>())
            {
                measureAnnotation.Update(xRange, yRange);
            }
        }

        /// <summary>
        /// Saves the chart as a PNG file the user picks.
        /// </summary>
        private void ExportAsImageAsync()
        {
            Task.Run(() => ApplicationDispatcher.Current.Invoke(async () =>
            {
                var hostDialogService = HostDialogService?.Invoke();
                if (hostDialogService == null)
                {
                    Messenger?.Logger?.Error("HostDialogService is NULL, cannot export trace as PNG...");
                    return;
                }

                var saveFileDialog = new FileDialog
                {
                    InitialDirectory = "%HOMEPATH%",
                    Filter = LocalizedTexts.PNGFileFilter + " | *.png",
                    FileName = GetSafeTraceExportFileName(Name),
                    AddExtension = true,
                    DefaultExt = ".png"
                };

                var result = await hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                // Without a rendered chart the image is null and no file is written.
                var image = result == DialogResult.OK ? GetChartImage() : null;
                if (result == DialogResult.OK && image == null)
                {
                    Messenger?.Logger?.Error("Chart control is not available, cannot export trace as PNG...");
                }

                if (image != null)
                {
                    try
                    {
                        using (Stream fileStream = File.Create(saveFileDialog.FileName))
                        {
                            var encoder = new PngBitmapEncoder();
                            encoder.Frames.Add(BitmapFrame.Create(image));
                            encoder.Save(fileStream);
                        }
                    }
                    catch (IOException)
                    {
                        await hostDialogService.ShowMessageDialogAsync(string.Format(LocalizedTexts.FileBlockedByOtherProcessText, saveFileDialog.FileName),
                            LocalizedTexts.FileBlockedByOtherProcessTitle, DialogIcon.Error, DialogButtons.Ok);
                    }
                }

                saveFileDialog.Dispose();
            }));
        }

        /// <summary>
        /// Puts the chart on the clipboard as an image.
        /// </summary>
        private void CopyAsImageAsync(object parameter)
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                var image = GetChartImage();
                if (image != null)
                {
                    Clipboard.SetImage(image);
                }
            });
        }

        private RenderTargetBitmap GetChartImage()
        {
            var visual = TraceChartControl;
            var width = (int)(visual?.ActualWidth ?? 0);
            var height = (int)(visual?.ActualHeight ?? 0);
            if (width == 0 || height == 0)
            {
                return null;
            }

            RenderTargetBitmap bitmap = null;
            visual.Dispatcher.Invoke(() =>
            {
                bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(visual);
            });

            return bitmap;
        }

        /// <summary>
        /// The channel asks to be the primary Y axis: the one before gives up the grid and the first place.
        /// </summary>
        private void TraceChannelResultWrapperOnSetAsPrimaryAxis(object sender, EventArgs e)
        {
            if (!(sender is TraceRecordChannelViewModel newPrimaryChannel) || newPrimaryChannel.AxisViewModel == null || YAxes == null)
            {
                return;
            }

            foreach (var channel in ContentViewModels.OfType<TraceRecordChannelViewModel>().Where(x => x.IsPrimaryAxis && x != newPrimaryChannel))
            {
                channel.IsPrimaryAxis = false;
                if (channel.AxisViewModel != null)
                {
                    channel.AxisViewModel.IsPrimaryAxis = false;
                    channel.AxisViewModel.DrawMajorBands = false;
                    channel.AxisViewModel.DrawMajorGridLines = false;
                    channel.AxisViewModel.DrawMinorGridLines = false;
                }
            }

            newPrimaryChannel.IsVisible = true;
            newPrimaryChannel.IsPrimaryAxis = true;
            newPrimaryChannel.AxisViewModel.IsPrimaryAxis = true;
            newPrimaryChannel.AxisViewModel.DrawMajorBands = ShowGrid;
            newPrimaryChannel.AxisViewModel.DrawMajorGridLines = ShowGrid;
            newPrimaryChannel.AxisViewModel.DrawMinorGridLines = false;

            // As in FindAndApplyNextPrimaryAxis: the primary axis goes first, set through null so the chart takes the new order.
            var yAxes = new ObservableCollection<IAxisViewModel>(YAxes.ToList());
            YAxes = null;
            var index = yAxes.IndexOf(newPrimaryChannel.AxisViewModel);
            if (index > 0)
            {
                yAxes.Move(index, 0);
            }

            YAxes = yAxes;
            OnPropertyChanged(nameof(YAxisId));
            InvalidateCommands();
        }

        /// <summary>
        /// The channel asks to be the X axis instead of the channel that is it now.
        /// </summary>
        private void OnSetAsXAxis(object sender, EventArgs e)
        {
            if (!(sender is TraceRecordChannelViewModel newXAxisChannel))
            {
                return;
            }

            var oldXAxisChannel = ContentViewModels.OfType<TraceRecordChannelViewModel>().FirstOrDefault(x => x.IsXAxis);
            VisualizationHelper.SetAsXAxis(newXAxisChannel, oldXAxisChannel, this);

            OnPropertyChanged(nameof(XAxisId));
            OnPropertyChanged(nameof(YAxisId));
            OnPropertyChanged(nameof(SelectedXUnit));
            OnSignalsChanged();
            OnZoomToExtentsCommand();
        }

        /// <summary>
        /// The channel asks to split the axis group it belongs to into one axis per channel.
        /// </summary>
        private void OnSplitAxisGroup(object sender, EventArgs e)
        {
            if (!(sender is TraceRecordChannelViewModel channel) || channel.AxisGroupId == null)
            {
                return;
            }

            var yAxes = YAxes;
            var chartModifiers = ChartModifiers;
            VisualizationHelper.SplitAxes(channel.AxisGroupId.Value, AxisGroups, ref yAxes, ref chartModifiers, XAxisId);

            OnPropertyChanged(nameof(YAxes));
            OnPropertyChanged(nameof(ChartModifiers));
            OnPropertyChanged(nameof(XAxisId));
            OnPropertyChanged(nameof(YAxisId));
            OnSignalsChanged();
            OnZoomToExtentsCommand();
        }

        /// <summary>
        /// The selection of a channel changed: the grid follows the last selected channel and the commands are checked again.
        /// </summary>
        private void TraceChannelResultWrapperOnSelectedChanged(object sender, EventArgs e)
        {
            UpdateChartGrid(VisualizationHelper.GetLastSelectedContentWrapper(ContentViewModels.OfType<TraceRecordChannelViewModel>()));
            OnPropertyChanged(nameof(AllSelectedVisible));
            OnPropertyChanged(nameof(AreOnlyComputedChannelsSelected));
            InvalidateCommands();
        }

        /// <summary>
        /// A computed channel asks to be removed from the trace record.
        /// </summary>
        private void OnRemoveTraceRecordChannel(object sender, DataEventArgs<TraceRecordChannelViewModel> e)
        {
            if (e?.Data?.TraceRecordChannel is IComputedTraceRecordChannel computedChannel)
            {
                TraceRecord.RemoveComputedChannel(computedChannel);
            }
        }

        /// <summary>
        /// The custom views of this record follow the trace record manager's messages.
        /// </summary>
        private void RegisterMessenger(IMessenger messenger)
        {
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewAdded, OnTraceRecordCustomViewAdded);
            messenger?.Register<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewRemoved, OnTraceRecordCustomViewRemoved);
        }

        private void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewAdded, OnTraceRecordCustomViewAdded);
            messenger?.Deregister<DataMessageArgs<ITraceRecordCustomView>>(TraceMessageTypeDefines.TraceRecordCustomViewRemoved, OnTraceRecordCustomViewRemoved);
        }

        /// <summary>
        /// Every zoom step tells the linked charts whether this chart shows all its data.
        /// </summary>
        private void SubscribeForZoomEvent()
        {
            if (ZoomHistoryManager is IZoomHistoryManager zoomHistoryManager)
            {
                zoomHistoryManager.RangeHistoryChanged += OnZoomHistoryChanged;
            }
        }

        private void UnsubscribeForZoomEvent()
        {
            if (ZoomHistoryManager is IZoomHistoryManager zoomHistoryManager)
            {
                zoomHistoryManager.RangeHistoryChanged -= OnZoomHistoryChanged;
            }
        }

        private void OnZoomHistoryChanged(object sender, HistoryChangedEventArgs e)
        {
            ZoomStateChanged?.Invoke(ViewportManager?.ZoomMode == ZoomMode.ExtentsAll ? ZoomStates.AtExtents : ZoomStates.None);
        }
    }
}
