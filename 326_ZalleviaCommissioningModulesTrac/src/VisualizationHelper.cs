/*
 * Rearranges the axes of a trace chart: it can turn any channel into the X axis, and it can merge
 * channels onto one shared Y axis, rebuild those groups, split them, or change their members.
 * Every method changes view models in place: the chart's axis collections, the channel view
 * models, their series view models and a dictionary that maps a group number to that group's
 * channels. Combined axes are built in the same way in each group method. The axis range is the
 * union of the members' Y ranges padded by 10 percent, the title comes from the group number and
 * the first member's unit, and a drag modifier is bound to the new axis id. Callers must keep the
 * group dictionary, the channels' AxisGroupId values and the YAxes collection consistent with each
 * other, because the split, add and remove methods read the shared axis from the group's first
 * channel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF
{
    /// <summary>
    /// Stateless helpers; every method works only on the arguments passed to it.
    /// </summary>
    public static class VisualizationHelper
    {
        /// <summary>
        /// Set the channel as new xAxis of the plot
        /// </summary>
        /// <param name="newXAxisTraceRecordChannelViewModel">Channel to be the new xAxis channel</param>
        /// <param name="oldXAxisTraceRecordChannelViewModel">Old xAxis channel, normally time channel</param>
        /// <param name="traceRecordViewModel">TraceRecordViewModel</param>
        public static void SetAsXAxis(TraceRecordChannelViewModel newXAxisTraceRecordChannelViewModel, TraceRecordChannelViewModel oldXAxisTraceRecordChannelViewModel, TraceRecordViewModel traceRecordViewModel)
        {
            // If any argument is null, nothing is changed.
            if (newXAxisTraceRecordChannelViewModel == null || oldXAxisTraceRecordChannelViewModel == null || traceRecordViewModel == null)
            {
                return;
            }

            // The channel that becomes the X axis must be visible, because its values now place
            // every other series.
            if (newXAxisTraceRecordChannelViewModel.IsVisible == false)
            {
                newXAxisTraceRecordChannelViewModel.IsVisible = true;
            }

            //Configure the new XAxis
            newXAxisTraceRecordChannelViewModel.IsPrimaryAxis = false;
            // Until the swap below, this axis still sits among the Y axes, so it gets a Y-style
            // right border and normal font weight.
            if (newXAxisTraceRecordChannelViewModel.AxisViewModel is NumericAxisViewModel numericAxisViewModel)
            {
                numericAxisViewModel.BorderThickness = new Thickness(0, 0, 1, 0);
                numericAxisViewModel.FontWeight = FontWeights.Normal;
            }

            // Time values rise steadily, but any other channel's values can jump back and forth,
            // so the X data is marked unsorted unless the new X axis is a time channel. This flag
            // is set here because CreateDataSeries receives it further down.
            traceRecordViewModel.IsXUnsorted = !newXAxisTraceRecordChannelViewModel.IsTimeChannel;
            // If either axis is not a NumericAxisViewModel, the method stops here, and the
            // visibility and primary-flag changes above stay in place.
            if (!(newXAxisTraceRecordChannelViewModel.AxisViewModel is NumericAxisViewModel parentAxisViewModel)) return;
            if (!(oldXAxisTraceRecordChannelViewModel.AxisViewModel is NumericAxisViewModel xAxisViewModel)) return;
            // The new X channel is no longer drawn as a series of its own; its values become the X
            // coordinates of the other series.
            traceRecordViewModel.RenderableSeriesViewModels?.Remove(newXAxisTraceRecordChannelViewModel.SeriesViewModel);

            //Configure the Axes
            //New thing here is instead of other things, we are updating the links of the viewModels instead of generating new viewmodels
            parentAxisViewModel.IsPrimaryAxis = true;
            parentAxisViewModel.AxisAlignment = AxisAlignment.Bottom;
            parentAxisViewModel.DrawMajorBands = false;
            parentAxisViewModel.DrawMajorGridLines = traceRecordViewModel.ShowGrid;
            parentAxisViewModel.DrawMinorGridLines = false;
            parentAxisViewModel.DrawMajorTicks = true;
            parentAxisViewModel.BorderThickness = new Thickness(0, 1, 0, 0);
            // The channel's Y range becomes the X range, because its values move from the vertical
            // to the horizontal direction. For example, a channel holding 0 to 250 gives an X
            // range of 0 to 250, with no padding.
            parentAxisViewModel.VisibleRange = new DoubleRange((newXAxisTraceRecordChannelViewModel.SeriesViewModel.DataSeries.YRange.Min)
                .ToDouble(), (newXAxisTraceRecordChannelViewModel.SeriesViewModel.DataSeries.YRange.Max).ToDouble());

            //Configure the old (dummy) XAxis
            xAxisViewModel.IsPrimaryAxis = false;
            xAxisViewModel.DrawMajorBands = false;
            xAxisViewModel.DrawMajorGridLines = false;
            xAxisViewModel.DrawMinorGridLines = false;
            xAxisViewModel.AxisAlignment = AxisAlignment.Left;
            xAxisViewModel.BorderThickness = new Thickness(0, 0, 1, 0);

            // The swap runs in this order: the new axis leaves YAxes before it is assigned as
            // XAxis, and only then does the old X axis join YAxes. This keeps one axis from being
            // in both places at once.
            traceRecordViewModel.YAxes?.Remove(parentAxisViewModel);
            traceRecordViewModel.XAxis = parentAxisViewModel;
            traceRecordViewModel.YAxes?.Add(xAxisViewModel);
            // The old X channel's series is drawn again as an ordinary series, now on the new X
            // axis.
            traceRecordViewModel.RenderableSeriesViewModels?.Add(oldXAxisTraceRecordChannelViewModel.SeriesViewModel);


            // Every other channel in the record must be rebuilt against the new X values. A null
            // ContentViewModels leaves this collection null, and the loop is skipped.
            IEnumerable<TraceRecordChannelViewModel> allOtherTraceRecordChannels = traceRecordViewModel
                .ContentViewModels?.OfType<TraceRecordChannelViewModel>().Where(x => x != newXAxisTraceRecordChannelViewModel);
            if (allOtherTraceRecordChannels != null)
            {
                foreach (TraceRecordChannelViewModel otherTraceRecordChannelViewModel in allOtherTraceRecordChannels)
                {
                    // The channel's points are reordered by the keys of the new X channel's
                    // ordered points, and its data series is then built with those points' values
                    // as X. The two calls use the same ordering, so each Y value lines up with its
                    // matching X value.
                    otherTraceRecordChannelViewModel.SortByKeyArrayOrder(newXAxisTraceRecordChannelViewModel.OrderedDataPoints.Select(y => y.Key));
                    otherTraceRecordChannelViewModel.SeriesViewModel.DataSeries =
                        otherTraceRecordChannelViewModel.CreateDataSeries(newXAxisTraceRecordChannelViewModel.OrderedDataPoints.Select(y => y.Value)
                            , traceRecordViewModel.IsXUnsorted);

                    // The series is bound to the new X axis by id, and it loses any selection
                    // state left over from before the swap.
                    otherTraceRecordChannelViewModel.SeriesViewModel.XAxisId = parentAxisViewModel.Id;
                    otherTraceRecordChannelViewModel.IsXAxis = false;
                    otherTraceRecordChannelViewModel.IsSelected = false;
                    otherTraceRecordChannelViewModel.SeriesViewModel.IsSelected = false;

                    // Only channels that were plotted on the former X axis, which is now a Y axis,
                    // reach this branch. That axis's range is padded by 10 percent of the data
                    // span. For example, data from 0 to 10 gives a range of -1 to 11. Each
                    // matching channel overwrites the range again, so the last one processed
                    // decides it.
                    if (otherTraceRecordChannelViewModel.SeriesViewModel.YAxisId == xAxisViewModel.Id)
                    {
                        var dataMax = otherTraceRecordChannelViewModel.SeriesViewModel.DataSeries.YMax.ToDouble();
                        var dataMin = otherTraceRecordChannelViewModel.SeriesViewModel.DataSeries.YMin.ToDouble();
                        var delta = (dataMax - dataMin) * 0.1;
                        xAxisViewModel.VisibleRange = new DoubleRange(dataMin - delta, dataMax + delta);
                        //Adjust each time channel view model individually, because they are all the ones who use this yaxis
                        if (otherTraceRecordChannelViewModel.IsTimeChannel)
                        {
                            // Time channels on that axis are hidden, because plotting time against
                            // a non-time X axis is usually not wanted.
                            otherTraceRecordChannelViewModel.IsVisible = false;
                        }
                    }
                }
            }

            // The X flag and X unit are set only after the other channels have been rebuilt.
            newXAxisTraceRecordChannelViewModel.IsXAxis = true;
            traceRecordViewModel.SelectedXUnit = newXAxisTraceRecordChannelViewModel.Unit;

            // Only trigger-line annotations are changed. Each is moved to the new X axis and to
            // the first primary Y axis, or to no Y axis id if none is primary.
            foreach (var annotation in traceRecordViewModel.AnnotationViewModels)
            {
                if (!(annotation is TriggerLineAnnotationViewModel)) continue;
                // The content item shown for this annotation is found by Equals against the
                // annotation's trigger view model, and may be null.
                var triggerContent = traceRecordViewModel.ContentViewModels?.FirstOrDefault(x =>
                    Equals(x, (annotation as TriggerLineAnnotationViewModel)?.TraceRecordTriggerViewModel));
                annotation.XAxisId = parentAxisViewModel.Id;
                annotation.YAxisId = traceRecordViewModel.YAxes?.FirstOrDefault(x => x.IsPrimaryAxis)?.Id;
                var trigger = traceRecordViewModel.TraceRecord.TraceRecordTrigger;
                // When the trigger has a non-zero pre-trigger time, the line is placed at that X
                // value and shown together with its content item.
                if (trigger != null && trigger.PreTriggerTime != 0)
                {
                    annotation.X1 = trigger.PreTriggerTime;

                    if (triggerContent != null)
                    {
                        triggerContent.IsVisible = true;
                        triggerContent.IsEnabled = true;
                        annotation.IsHidden = false;
                    }
                }
                else
                {
                    if (triggerContent != null)
                    {
                        // Without a pre-trigger time, the line and its content stay visible only
                        // when the new X axis is a time channel; otherwise both are hidden and
                        // disabled.
                        bool isTimeChannel = newXAxisTraceRecordChannelViewModel.IsTimeChannel;
                        triggerContent.IsVisible = isTimeChannel;
                        triggerContent.IsEnabled = isTimeChannel;
                        annotation.IsHidden = !isTimeChannel;
                    }
                }
            }
        }

        #region Combined Axis

        /// <summary>
        /// Creates a combined YAxis and add it to the YAxes.
        /// </summary>
        /// <param name="selectedTraceRecordChannelViewModels"></param>
        /// <param name="yAxes"></param>
        /// <param name="axisGroups"></param>
        /// <param name="colorPicker"></param>
        /// <param name="chartModifiers"></param>
        public static void CombineAxes(IEnumerable<TraceRecordChannelViewModel> selectedTraceRecordChannelViewModels,
            Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>> axisGroups, CommonColorPicker colorPicker,
            ref ObservableCollection<IAxisViewModel> yAxes, ref ObservableCollection<IChartModifier> chartModifiers)
        {
            // If any argument is null, nothing is changed and no group is created.
            if (yAxes == null || axisGroups == null || selectedTraceRecordChannelViewModels == null || chartModifiers == null || colorPicker == null)
            {
                return;
            }

            // The running maximum starts at the lowest double and the running minimum at the
            // highest, so the first channel's YMax and YMin always replace them.
            double yMaxVMax = double.MinValue;
            double yMinVMax = double.MaxValue;
            var primaryAxisFound = false;
            var channelNames = string.Empty;

            // The selection is copied to a list once, because it is read in several passes below.
            var selectedTraceRecordChannelViewModelsList = selectedTraceRecordChannelViewModels.ToList();

            // The shared axis gets a new unique id, which the series and the drag modifier use to
            // refer to it. It starts visible if at least one selected channel is visible.
            var combinedYAxisViewModel = new CombinedNumericAxisViewModel
            {
                Id = Guid.NewGuid().ToString(),
                FontSize = 12,
                Visibility = selectedTraceRecordChannelViewModelsList.Any(x => x.IsVisible) ? Visibility.Visible : Visibility.Collapsed,
            };

            var newGroupTraceRecordChannelViewModels = new List<TraceRecordChannelViewModel>();
            // The group number is chosen before the new group is added to the dictionary, so it
            // never matches an existing key.
            var groupId = GetNextGroupId(axisGroups.Keys.ToList());
            foreach (TraceRecordChannelViewModel traceRecordChannelViewModel in selectedTraceRecordChannelViewModelsList)
            {
                //Remove old axis
                yAxes.RemoveWhere(x => x.Id == traceRecordChannelViewModel.AxisViewModel.Id);
                traceRecordChannelViewModel.IsCombined = true;
                traceRecordChannelViewModel.AxisGroupId = groupId;
                traceRecordChannelViewModel.AxisViewModel = combinedYAxisViewModel;
                newGroupTraceRecordChannelViewModels.Add(traceRecordChannelViewModel);
                if (!primaryAxisFound)
                {
                    // Once one channel is found to be primary, the flag stays true for the rest of
                    // the loop, so the shared axis is primary if any member was.
                    primaryAxisFound = traceRecordChannelViewModel.IsPrimaryAxis;
                }
                channelNames += traceRecordChannelViewModel.TraceRecordChannel.Name + ", ";
                traceRecordChannelViewModel.SeriesViewModel.YAxisId = combinedYAxisViewModel.Id;
                if (traceRecordChannelViewModel.SeriesViewModel.DataSeries.YMax.ToDouble() > yMaxVMax)
                {
                    yMaxVMax = traceRecordChannelViewModel.SeriesViewModel.DataSeries.YMax.ToDouble();
                }

                if (traceRecordChannelViewModel.SeriesViewModel.DataSeries.YMin.ToDouble() < yMinVMax)
                {
                    yMinVMax = traceRecordChannelViewModel.SeriesViewModel.DataSeries.YMin.ToDouble();
                }

            }

            // The group is registered under its new number with exactly the channels that were
            // rebound in the loop.
            axisGroups.Add(groupId, newGroupTraceRecordChannelViewModels);
            var firstTraceRecordChannel = selectedTraceRecordChannelViewModelsList.FirstOrDefault();
            // The unit in the title comes from the first selected channel only. For example, group
            // 3 with unit "V" gives " 3 [V]", trimmed to "3 [V]" and placed after the localized
            // group text. Without a unit, the result is just "3".
            var unit = firstTraceRecordChannel?.TraceRecordChannel.Unit;
            if (!string.IsNullOrEmpty(unit))
            {
                unit = $"[{unit}]";
            }
            channelNames =
                $"{LocalizedTexts.AxesGroup}{string.Format(" {0} {1}", groupId, unit).Trim()}";
            //Determine visible range
            var delta = (yMaxVMax - yMinVMax) * 0.1;
            var visibleRange = new DoubleRange(yMinVMax - delta, yMaxVMax + delta);

            combinedYAxisViewModel.AxisAlignment = AxisAlignment.Left;
            // Bands and major grid lines are drawn only on a primary shared axis, so just one axis
            // draws the chart's grid.
            combinedYAxisViewModel.DrawMajorBands = primaryAxisFound;
            combinedYAxisViewModel.DrawMajorGridLines = primaryAxisFound;
            combinedYAxisViewModel.DrawMinorGridLines = false;
            combinedYAxisViewModel.IsPrimaryAxis = primaryAxisFound;
            combinedYAxisViewModel.TickTextBrush = new SolidColorBrush(CommonColorPicker.DefaultColor.ToMediaColor());
            combinedYAxisViewModel.VisibleRange = visibleRange;
            combinedYAxisViewModel.BorderBrush = new SolidColorBrush(CommonColorPicker.DefaultColor.ToMediaColor());
            combinedYAxisViewModel.BorderThickness = new Thickness(0, 0, 1, 0);
            combinedYAxisViewModel.AxisBandsFill = TraceRecordChannelViewModel.AxisBandsFillColor;
            // The first channel supplies the label formatting. When the returned pair also holds a
            // tick provider, that provider is used and MajorDelta is set to 1.
            var newLabelProvider = firstTraceRecordChannel?.GetNewLabelProvider();
            if (newLabelProvider != null)
            {
                if (newLabelProvider.Item2 != null)
                {
                    combinedYAxisViewModel.TickProvider = newLabelProvider.Item2;
                    combinedYAxisViewModel.MajorDelta = 1;
                }

                combinedYAxisViewModel.LabelProvider = newLabelProvider.Item1;
            }

            yAxes.Add(combinedYAxisViewModel);

            // Each shared axis gets its own drag modifier, tied to it through AxisId.
            var combinedYAxisModifier = new CombinedYAxisDragModifier()
            {
                AxisId = combinedYAxisViewModel.Id,
                IsEnabled = true
            };
            chartModifiers.Add(combinedYAxisModifier);

            if (combinedYAxisViewModel.IsPrimaryAxis)
            {
                // A primary shared axis is moved to the front of YAxes.
                yAxes.Move(yAxes.IndexOf(combinedYAxisViewModel), 0);
            }

            // All members get the same title, because they share one axis.
            foreach (TraceRecordChannelViewModel traceRecordChannelViewModel in newGroupTraceRecordChannelViewModels)
            {
                traceRecordChannelViewModel.AxisTitle = channelNames;
            }
        }

        /// <summary>
        /// Restore the state of the axes
        /// </summary>
        /// <param name="traceRecordChannelViewModels"></param>
        /// <param name="axisGroups"></param>
        /// <param name="colorPicker"></param>
        /// <param name="yAxes"></param>
        /// <param name="chartModifiers"></param>
        public static void RestoreAxisGroups(IEnumerable<TraceRecordChannelViewModel> traceRecordChannelViewModels,
            Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>> axisGroups, CommonColorPicker colorPicker,
            ref ObservableCollection<IAxisViewModel> yAxes, ref ObservableCollection<IChartModifier> chartModifiers)
        {
            // If any argument is null, nothing is rebuilt.
            if (yAxes == null || axisGroups == null || traceRecordChannelViewModels == null || chartModifiers == null ||
                colorPicker == null)
            {
                return;
            }
            var traceRecordChannelViewModelsList = traceRecordChannelViewModels.ToList();
            // Each distinct AxisGroupId already stored on a channel becomes one shared axis.
            // Channels without a group id are left as they are. The filter is a list, so channels
            // can be changed while it is being looped over.
            foreach (var axisGroupId in
                traceRecordChannelViewModelsList.Where(x => x.AxisGroupId != null).Select(x => x.AxisGroupId).Distinct()
                    .ToList())
            {
                double yMaxVMax = double.MinValue;
                double yMinVMax = double.MaxValue;
                var primaryAxisFound = false;
                var channelNames = string.Empty;

                // The axis is rebuilt with a new id. Unlike CombineAxes, its Visibility is not set
                // here.
                var combinedYAxisViewModel = new CombinedNumericAxisViewModel
                {
                    Id = Guid.NewGuid().ToString(),
                    FontSize = 12,
                };

                var newGroupTraceRecordChannelViewModels = new List<TraceRecordChannelViewModel>();
                // IsCombined and AxisGroupId are not assigned here; only the axis and series
                // bindings are rebuilt for channels that already carry this group id.
                foreach (TraceRecordChannelViewModel channelViewModel in traceRecordChannelViewModelsList.Where(x =>
                    x.AxisGroupId == axisGroupId))
                {
                    //Remove old axis
                    yAxes.RemoveWhere(x => x.Id == channelViewModel.AxisViewModel.Id);
                    channelViewModel.AxisViewModel = combinedYAxisViewModel;
                    newGroupTraceRecordChannelViewModels.Add(channelViewModel);
                    if (!primaryAxisFound)
                    {
                        primaryAxisFound = channelViewModel.IsPrimaryAxis;
                    }

                    channelNames += channelViewModel.TraceRecordChannel.Name + ", ";
                    channelViewModel.SeriesViewModel.YAxisId = combinedYAxisViewModel.Id;

                    // The null-conditional comparison is false when a channel has no data series,
                    // so such a channel does not affect the range.
                    if (channelViewModel.SeriesViewModel.DataSeries?.YMax.ToDouble() > yMaxVMax)
                    {
                        yMaxVMax = channelViewModel.SeriesViewModel.DataSeries.YMax.ToDouble();
                    }

                    if (channelViewModel.SeriesViewModel.DataSeries?.YMin.ToDouble() < yMinVMax)
                    {
                        yMinVMax = channelViewModel.SeriesViewModel.DataSeries.YMin.ToDouble();
                    }
                }

                if (axisGroupId != null)
                {
                    // An existing dictionary entry is kept as it is; only a group number not yet
                    // in the dictionary is added with the rebuilt member list.
                    if (axisGroups.ContainsKey(axisGroupId.Value) == false)
                    {
                        axisGroups.Add(axisGroupId.Value, newGroupTraceRecordChannelViewModels);
                    }

                    var firstTraceRecordChannel = newGroupTraceRecordChannelViewModels.FirstOrDefault();
                    var unit = firstTraceRecordChannel?.TraceRecordChannel.Unit;
                    if (!string.IsNullOrEmpty(unit))
                    {
                        unit = $"[{unit}]";
                    }

                    // The title is built as in CombineAxes, from the group number and the first
                    // member's unit.
                    channelNames =
                        $"{LocalizedTexts.AxesGroup}{string.Format(" {0} {1}", axisGroupId, unit).Trim()}";
                    //Determine visible range
                    var delta = (yMaxVMax - yMinVMax) * 0.1;
                    var visibleRange = new DoubleRange(yMinVMax - delta, yMaxVMax + delta);

                    combinedYAxisViewModel.AxisAlignment = AxisAlignment.Left;
                    combinedYAxisViewModel.DrawMajorBands = primaryAxisFound;
                    combinedYAxisViewModel.DrawMajorGridLines = primaryAxisFound;
                    combinedYAxisViewModel.DrawMinorGridLines = false;
                    combinedYAxisViewModel.IsPrimaryAxis = primaryAxisFound;
                    combinedYAxisViewModel.TickTextBrush =
                        new SolidColorBrush(CommonColorPicker.DefaultColor.ToMediaColor());
                    combinedYAxisViewModel.VisibleRange = visibleRange;
                    combinedYAxisViewModel.BorderBrush =
                        new SolidColorBrush(CommonColorPicker.DefaultColor.ToMediaColor());
                    combinedYAxisViewModel.BorderThickness = new Thickness(0, 0, 1, 0);
                    combinedYAxisViewModel.AxisBandsFill = TraceRecordChannelViewModel.AxisBandsFillColor;
                    var newLabelProvider = firstTraceRecordChannel?.GetNewLabelProvider();
                    if (newLabelProvider != null)
                    {
                        if (newLabelProvider.Item2 != null)
                        {
                            combinedYAxisViewModel.TickProvider = newLabelProvider.Item2;
                            combinedYAxisViewModel.MajorDelta = 1;
                        }

                        combinedYAxisViewModel.LabelProvider = newLabelProvider.Item1;
                    }
                }

                // The axis, its drag modifier and, for a primary axis, its move to the front
                // follow the same steps as in CombineAxes.
                yAxes.Add(combinedYAxisViewModel);

                var combinedYAxisModifier = new CombinedYAxisDragModifier()
                {
                    AxisId = combinedYAxisViewModel.Id,
                    IsEnabled = true
                };
                chartModifiers.Add(combinedYAxisModifier);

                if (combinedYAxisViewModel.IsPrimaryAxis)
                {
                    yAxes.Move(yAxes.IndexOf(combinedYAxisViewModel), 0);
                }

                foreach (TraceRecordChannelViewModel traceRecordChannelViewModel in newGroupTraceRecordChannelViewModels)
                {
                    traceRecordChannelViewModel.AxisTitle = channelNames;
                }
            }
        }

        /// <summary>
        /// Returns the smallest positive number not yet used as a key, by walking the sorted keys
        /// until the position is lower than the key at it. For example, keys {1, 2, 4} give 3, keys
        /// {2, 3} give 1, and no keys give 1. With no gap, it returns the count plus one, so {1, 2,
        /// 3} give 4.
        /// </summary>
        private static uint GetNextGroupId(IEnumerable<uint> axisGroupsKeys)
        {
            List<uint> uintList = axisGroupsKeys.OrderBy(x => x).ToList();
            for (int index = 1; index <= uintList.Count; ++index)
            {
                if (index < uintList[index - 1])
                {
                    return (uint)index;
                }
            }

            return (uint)(uintList.Count + 1);
        }

        /// <summary>
        /// Returns the last selected channel view model
        /// IsSelected : true when the channel is selected
        /// SelectionTime: Time when the channel is selected
        /// TraceRecordViewModelExtensions.GetSelectedContentViewModels() returns all the selected channel view models
        /// </summary>
        /// <param name="selectedWrappers"></param>
        /// <returns></returns>
        public static TraceRecordChannelViewModel GetLastSelectedContentWrapper(
            IEnumerable<TraceRecordChannelViewModel> selectedWrappers)
        {
            // A null sequence gives null. The result is also null if no item is selected.
            if (selectedWrappers == null)
            {
                return null;
            }

            TraceRecordChannelViewModel traceRecordChannelViewModel = null;
            // Null items are skipped. Among selected items, the one with the latest
            // SelectionTimeStamp wins. Because the comparison is strict, the earliest of several
            // items with the same time stamp is kept.
            foreach (var viewModel in selectedWrappers)
            {
                if (viewModel == null)
                {
                    continue;
                }

                if (traceRecordChannelViewModel == null)
                {
                    if (viewModel.IsSelected)
                    {
                        traceRecordChannelViewModel = viewModel;
                    }
                }
                else
                {
                    if (viewModel.IsSelected && traceRecordChannelViewModel.SelectionTimeStamp < viewModel.SelectionTimeStamp)
                    {
                        traceRecordChannelViewModel = viewModel;
                    }
                }
            }

            return traceRecordChannelViewModel;
        }

        /// <summary>
        /// Splits the Axes of a group by the provided id.
        /// </summary>
        /// <param name="axisGroupId"></param>
        /// <param name="axisGroups"></param>
        /// <param name="yAxes"></param>
        /// <param name="chartModifiers"></param>
        public static void SplitAxes(uint axisGroupId, Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>> axisGroups,
            ref ObservableCollection<IAxisViewModel> yAxes, ref ObservableCollection<IChartModifier> chartModifiers,
            string xAxisId)
        {
            // An unknown group number, or a null dictionary, leaves everything unchanged.
            if (axisGroups == null || axisGroups.ContainsKey(axisGroupId) == false)
            {
                return;
            }

            //Only one axis is needed, we can select it.
            var firstContentWrapper = axisGroups[axisGroupId].FirstOrDefault();

            if (firstContentWrapper == null)
            {
                return;
            }
            
            var combinedYAxisViewModel = firstContentWrapper.AxisViewModel;

            // Each member is detached from the group and given a new axis of its own, built by
            // GetNewAxis for the given X axis id. Its series is bound to that axis, and the axis
            // takes the member's visibility. A primary axis goes to the front of YAxes.
            foreach (TraceRecordChannelViewModel traceRecordChannelViewModel in axisGroups[axisGroupId])
            {
                traceRecordChannelViewModel.IsCombined = false;
                traceRecordChannelViewModel.AxisGroupId = null;

                var newAxisViewModel = traceRecordChannelViewModel.GetNewAxis(xAxisId);
                traceRecordChannelViewModel.SeriesViewModel.YAxisId = newAxisViewModel.Id;
                newAxisViewModel.Visibility = traceRecordChannelViewModel.IsVisible
                    ? Visibility.Visible
                    : Visibility.Collapsed;
                yAxes?.Add(newAxisViewModel);
                if (newAxisViewModel.IsPrimaryAxis)
                {
                    yAxes?.Move(yAxes.IndexOf(newAxisViewModel), 0);
                }
            }

            // The group is removed only after all members have their own axes. Then the drag
            // modifier whose YAxis id matches the combined axis is removed, and finally the
            // combined axis itself.
            axisGroups.Remove(axisGroupId);
            chartModifiers?.Remove(chartModifiers.FirstOrDefault(x =>
                Equals(x.YAxis?.Id, combinedYAxisViewModel.Id)));
            yAxes?.Remove(combinedYAxisViewModel);
        }

        /// <summary>
        /// This method remove the given channel from the axis group.
        /// </summary>
        /// <param name="axisGroupId"></param>
        /// <param name="traceRecordChannelToRemove"></param>
        /// <param name="axisGroups"></param>
        /// <param name="yAxes"></param>
        /// <param name="xAxisId"></param>
        public static void RemoveChannelFromAxisGroup(uint axisGroupId,
            TraceRecordChannelViewModel traceRecordChannelToRemove,
            Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>> axisGroups,
            ref ObservableCollection<IAxisViewModel> yAxes, string xAxisId)
        {
            // An unknown group, an empty group, or a channel that is not a member leaves
            // everything unchanged.
            if (axisGroups == null || axisGroups.ContainsKey(axisGroupId) == false)
            {
                return;
            }

            // The members are copied to a new list, so the dictionary entry is replaced below
            // rather than changed in place.
            var groupTraceRecordChannel = axisGroups[axisGroupId]?.ToList();
            if (groupTraceRecordChannel == null || groupTraceRecordChannel.Count == 0)
            {
                return;
            }

            // The member is found by == against the channel passed in.
            var traceRecordChannelViewModelToSplit =
                groupTraceRecordChannel.FirstOrDefault(o => o == traceRecordChannelToRemove);
            if (traceRecordChannelViewModelToSplit == null)
            {
                return;
            }

            traceRecordChannelViewModelToSplit.IsCombined = false;
            traceRecordChannelViewModelToSplit.AxisGroupId = null;
            // The shared axis and title are cleared before GetNewAxis is called to build the
            // channel's own axis.
            traceRecordChannelViewModelToSplit.AxisViewModel = null;
            traceRecordChannelViewModelToSplit.AxisTitle = null;
            var newAxisViewModel = traceRecordChannelViewModelToSplit.GetNewAxis(xAxisId);
            traceRecordChannelViewModelToSplit.SeriesViewModel.YAxisId = newAxisViewModel.Id;
            newAxisViewModel.Visibility = traceRecordChannelViewModelToSplit.IsVisible
                ? Visibility.Visible
                : Visibility.Collapsed;
            yAxes?.Add(newAxisViewModel);
            if (newAxisViewModel.IsPrimaryAxis)
            {
                yAxes?.Move(yAxes.IndexOf(newAxisViewModel), 0);
            }

            // If this was the last member, the group number is removed from the dictionary.
            // Otherwise the shortened list replaces the old entry.
            groupTraceRecordChannel?.Remove(traceRecordChannelViewModelToSplit);

            if (groupTraceRecordChannel?.Count == 0)
            {
                axisGroups.Remove(axisGroupId);
            }
            else
            {
                axisGroups[axisGroupId] = groupTraceRecordChannel;
            }

            //Adjust view range of the axis group
            double yMaxVMax = double.MinValue;
            double yMinVMax = double.MaxValue;

            foreach (TraceRecordChannelViewModel channelViewModel in groupTraceRecordChannel)
            {
                var yMax = channelViewModel.SeriesViewModel.DataSeries.YMax.ToDouble();
                var yMin = channelViewModel.SeriesViewModel.DataSeries.YMin.ToDouble();
                if (yMax > yMaxVMax)
                {
                    yMaxVMax = yMax;
                }

                if (yMin < yMinVMax)
                {
                    yMinVMax = yMin;
                }
            }

            var delta = (yMaxVMax - yMinVMax) * 0.1;
            var visibleRange = new DoubleRange(yMinVMax - delta, yMaxVMax + delta);
            // The remaining members share one axis view model, so the range set on each member's
            // axis view model reaches the same axis.
            foreach (TraceRecordChannelViewModel channelViewModel in groupTraceRecordChannel)
            {
                if (channelViewModel.AxisViewModel != null)
                {
                    channelViewModel.AxisViewModel.VisibleRange = visibleRange;
                }
            }
        }

        /// <summary>
        /// This method add the selected channel in the axis group.
        /// </summary>
        /// <param name="axisGroupId"></param>
        /// <param name="traceRecordChannelToAdd"></param>
        /// <param name="axisGroups"></param>
        /// <param name="yAxes"></param>
        public static void AddChannelToAxisGroup(uint axisGroupId,
            TraceRecordChannelViewModel traceRecordChannelToAdd,
            Dictionary<uint, IEnumerable<TraceRecordChannelViewModel>> axisGroups,
            ref ObservableCollection<IAxisViewModel> yAxes)
        {
            // A null channel, an unknown group or an empty group leaves everything unchanged.
            if (axisGroups == null || axisGroups.ContainsKey(axisGroupId) == false ||
                traceRecordChannelToAdd == null)
            {
                return;
            }

            var groupTraceRecordChannel = axisGroups[axisGroupId]?.ToList();
            if (groupTraceRecordChannel == null || groupTraceRecordChannel.Count == 0)
            {
                return;
            }

            // The group's first member supplies the shared axis that the new channel joins.
            var combinedYAxisViewModel = groupTraceRecordChannel[0].AxisViewModel;

            //Remove the channel's centralized axis present in the YAxes collection.
            yAxes.RemoveWhere(x => x.Id == traceRecordChannelToAdd.AxisViewModel?.Id);

            //Update the properties of the channel
            traceRecordChannelToAdd.IsCombined = true;
            // The group id is copied from the first member rather than taken from the axisGroupId
            // argument.
            traceRecordChannelToAdd.AxisGroupId = groupTraceRecordChannel[0].AxisGroupId;
            traceRecordChannelToAdd.AxisViewModel = combinedYAxisViewModel;
            traceRecordChannelToAdd.SeriesViewModel.YAxisId = combinedYAxisViewModel.Id;

            //Create new axis title
            double yMaxVMax = traceRecordChannelToAdd.SeriesViewModel.DataSeries.YMax.ToDouble();
            double yMinVMax = traceRecordChannelToAdd.SeriesViewModel.DataSeries.YMin.ToDouble();
            var primaryAxisFound = traceRecordChannelToAdd.IsPrimaryAxis;

            foreach (TraceRecordChannelViewModel channelViewModel in groupTraceRecordChannel)
            {
                var yMax = channelViewModel.SeriesViewModel.DataSeries.YMax.ToDouble();
                var yMin = channelViewModel.SeriesViewModel.DataSeries.YMin.ToDouble();
                if (yMax > yMaxVMax)
                {
                    yMaxVMax = yMax;
                }

                if (yMin < yMinVMax)
                {
                    yMinVMax = yMin;
                }

                if (channelViewModel.IsPrimaryAxis)
                {
                    primaryAxisFound = true;
                }
            }
            
            var unit = traceRecordChannelToAdd.TraceRecordChannel.Unit;
            if (!string.IsNullOrEmpty(unit))
            {
                unit = $"[{unit}]";
            }
            // Only the new channel's title is set here. It uses the group number and the new
            // channel's unit, and the whole string is trimmed.
            traceRecordChannelToAdd.AxisTitle =
                $"{LocalizedTexts.AxesGroup}{string.Format(" {0} {1}", axisGroupId, unit)}".Trim();

            //Adjust view range of the axis group
            var delta = (yMaxVMax - yMinVMax) * 0.1;
            var visibleRange = new DoubleRange(yMinVMax - delta, yMaxVMax + delta);

            // The shared axis takes the padded combined range. Its primary flag, bands and major
            // grid lines follow whether any member is primary.
            combinedYAxisViewModel.VisibleRange = visibleRange;
            combinedYAxisViewModel.IsPrimaryAxis = primaryAxisFound;
            combinedYAxisViewModel.DrawMajorBands = primaryAxisFound;
            combinedYAxisViewModel.DrawMajorGridLines = primaryAxisFound;

            // The channel is added to the list only after the range is calculated, so the loop
            // above reads only the earlier members.
            groupTraceRecordChannel.Add(traceRecordChannelToAdd);
            axisGroups[axisGroupId] = groupTraceRecordChannel;
        }

        #region Helpers for axis group things

        /// <summary>
        /// Checks if any channel in the list is a primary axis.
        /// </summary>
        /// <param name="channels">List of IListItemBase objects.</param>
        /// <returns>True if any channel is a primary axis, otherwise false.</returns>
        public static bool IsAnyPrimaryAxis(IEnumerable channels)
        {
            // The channels argument must not be null, because the loop would throw.
            int primaryAxisCounter = 0;
            int channelCounter = 0;

            // Every item counts toward the total, including null items and items without a boolean
            // IsXAxis property. Only items whose IsXAxis property, read through reflection, is
            // true count as X axes.
            foreach (var channel in channels)
            {
                channelCounter++;

                PropertyInfo xAxisProperty = channel?.GetType().GetProperty("IsXAxis");
                if (xAxisProperty != null && xAxisProperty.GetValue(channel) is bool isXAxis)
                {
                    if (isXAxis)
                    {
                        primaryAxisCounter++;
                    }
                }
            }

            // Only return true if at least one primary axis is found and there are at least two channels
            return primaryAxisCounter > 0 && channelCounter > 1;
        }

        #endregion

        #endregion
    }
}
