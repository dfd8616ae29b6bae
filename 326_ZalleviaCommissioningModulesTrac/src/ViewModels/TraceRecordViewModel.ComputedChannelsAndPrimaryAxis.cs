/*
 * Keeps a trace record's chart in step with its channels. Adding or removing a computed channel
 * rebuilds the Y-axis, series and modifier collections, and a channel visibility change updates
 * axis visibility and may pick a new primary axis. The same shared collections (ContentViewModels,
 * YAxes, RenderableSeriesViewModels, ChartModifiers, AnnotationViewModels,
 * _allRenderableSeriesViewModels) are also touched by the grid, anti-aliasing and time-context
 * helpers. The add, remove and primary-axis paths set a bound collection to null and then assign a
 * new ObservableCollection, rather than editing it in place. Most paths end by calling
 * InvalidateCommands so command availability matches the new chart state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Model.ChartSeries;
using ITraceRecord = Zallevia.Commissioning.Modules.Trace.Interfaces.ITraceRecord;
using INeedTraceRecordManager = Zallevia.Commissioning.Modules.Trace.Interfaces.INeedTraceRecordManager;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
	public partial class TraceRecordViewModel : ViewModelBase, IsHeaderMarker, IsHeaderContentMarker, INotifyPropertyChanged, IComparable, INeedHostDialogService, INeedMessenger, INeedTraceRecordManager
	{
		/// <summary>
		/// Each guard returns without side effects when something is missing: event data, a time
		/// channel, the new axis, the trace record or the time axis id. A channel is added only
		/// when all of these exist. The first content item flagged IsTimeChannel supplies the X
		/// axis id that the new line series is drawn against.
		/// </summary>
		private void OnComputedChannelAdded(object sender, DataEventArgs<IComputedTraceRecordChannel> args)
		{
			bool noData = ((args != null) ? args.Data : null) == null;
			if (!noData)
			{
				TraceRecordChannelViewModel timeChannelViewModel = this.ContentViewModels.EmptyIfNull<TraceRecordContentItemViewModel>().OfType<TraceRecordChannelViewModel>().FirstOrDefault((TraceRecordChannelViewModel x) => x.IsTimeChannel);
				bool noTimeChannel = timeChannelViewModel == null;
				if (!noTimeChannel)
				{
					TraceRecordChannelViewModel newChannelViewModel = this.CreateTraceRecordChannelViewModel(args.Data);
					IAxisViewModel newAxis = (newChannelViewModel == null) ? null : newChannelViewModel.GetNewAxis(this.XAxisId);
					bool noAxis = newAxis == null;
					if (!noAxis)
					{
						ITraceRecord traceRecord = this.TraceRecord;
						bool noTraceRecord = traceRecord == null;
						if (!noTraceRecord)
						{
							string timeAxisId = timeChannelViewModel.AxisViewModel?.Id;
							bool noTimeAxisId = timeAxisId == null;
							if (!noTimeAxisId)
							{
								IRenderableSeriesViewModel newLineSeries = newChannelViewModel.GetNewLineSeries(traceRecord, timeAxisId, newAxis.Id, timeChannelViewModel);
								// The modifier receives the negation of CopyAndBlockViewPortEdit,
								// so the flag passed is false whenever that property is true.
								AxisDragModifierBase newAxisModifier = newChannelViewModel.GetNewAxisModifier(timeAxisId, newAxis.Id, !this.CopyAndBlockViewPortEdit);
								// Snapshots are taken as lists so the new items can be appended
								// before new collections are built. A null source stays null and
								// stops the update at the anyMissing check.
								List<IAxisViewModel> yAxes = ((this.YAxes != null) ? this.YAxes.ToList<IAxisViewModel>() : null);
								List<IRenderableSeriesViewModel> renderableSeries = ((this.RenderableSeriesViewModels != null) ? this.RenderableSeriesViewModels.ToList<IRenderableSeriesViewModel>() : null);
								List<IChartModifier> chartModifiers = ((this.ChartModifiers != null) ? this.ChartModifiers.ToList<IChartModifier>() : null);
								// For unsorted X data, the new channel is reordered to the key
								// order of the channel whose axis id equals XAxisId. Its data
								// series is then rebuilt from that channel's values, and the
								// series is rebound from the time axis to XAxisId.
								if (this.IsXUnsorted)
								{
									TraceRecordChannelViewModel xAxisChannelViewModel = this.ContentViewModels.FirstOrDefault((TraceRecordContentItemViewModel x) => object.Equals((x as TraceRecordChannelViewModel)?.AxisViewModel?.Id, this.XAxisId)) as TraceRecordChannelViewModel;
									bool noXAxisChannel = xAxisChannelViewModel == null;
									if (noXAxisChannel)
									{
										// Returning here leaves every collection untouched,
										// because nothing has been added yet; the created channel
										// view model is simply dropped.
										return;
									}
									newChannelViewModel.SortByKeyArrayOrder(from x in xAxisChannelViewModel.OrderedDataPoints
									select x.Key);
									newLineSeries.DataSeries = newChannelViewModel.CreateDataSeries(from y in xAxisChannelViewModel.OrderedDataPoints
									select y.Value, this.IsXUnsorted);
									newLineSeries.XAxisId = this.XAxisId;
								}
								bool anyMissing = yAxes == null || renderableSeries == null || chartModifiers == null;
								if (!anyMissing)
								{
									// The three bound properties are nulled first and then
									// replaced by new collections holding the old items plus the
									// new one. Listeners therefore receive fresh instances rather
									// than item-level change notifications.
									this.YAxes = null;
									this.RenderableSeriesViewModels = null;
									this.ChartModifiers = null;
									yAxes.Add(newAxis);
									renderableSeries.Add(newLineSeries);
									chartModifiers.Add(newAxisModifier);
									this.ContentViewModels.Add(newChannelViewModel);
									this.YAxes = new ObservableCollection<IAxisViewModel>(yAxes);
									this.RenderableSeriesViewModels = new ObservableCollection<IRenderableSeriesViewModel>(renderableSeries);
									this.ChartModifiers = new ObservableCollection<IChartModifier>(chartModifiers);
									// The series is also tracked in
									// _allRenderableSeriesViewModels, which the removal handler
									// later trims with the same series.
									this._allRenderableSeriesViewModels.Add(newLineSeries);
									// XAxisId and YAxisId are announced as changed even though
									// their values are not reassigned here. After that, signal
									// listeners are notified and the view is zoomed to extents.
									base.OnPropertyChanged("XAxisId");
									base.OnPropertyChanged("YAxisId");
									this.OnSignalsChanged();
									this.OnZoomToExtentsCommand();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Refreshes command states before raising SignalsChanged, so subscribers see up-to-date
		/// CanExecute values. With no subscribers only the refresh happens.
		/// </summary>
		private void OnSignalsChanged()
		{
			this.InvalidateCommands();
			this.SignalsChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Finds the content item whose Container equals the removed computed channel. Items that
		/// are not channel view models are ignored, and the chart is left as it is.
		/// </summary>
		private void TraceRecordOnComputedChannelRemoved(object sender, DataEventArgs<IComputedTraceRecordChannel> args)
		{
			bool noData = args.Data == null;
			if (!noData)
			{
				TraceRecordContentItemViewModel contentItemViewModel = this.ContentViewModels.EmptyIfNull<TraceRecordContentItemViewModel>().FirstOrDefault((TraceRecordContentItemViewModel x) => object.Equals(x.Container, args.Data));
				TraceRecordChannelViewModel traceRecordChannelViewModel = contentItemViewModel as TraceRecordChannelViewModel;
				bool notChannel = traceRecordChannelViewModel == null;
				if (!notChannel)
				{
					List<IAxisViewModel> yAxes = ((this.YAxes != null) ? this.YAxes.ToList<IAxisViewModel>() : null);
					List<IRenderableSeriesViewModel> renderableSeries = ((this.RenderableSeriesViewModels != null) ? this.RenderableSeriesViewModels.ToList<IRenderableSeriesViewModel>() : null);
					List<IChartModifier> chartModifiers = ((this.ChartModifiers != null) ? this.ChartModifiers.ToList<IChartModifier>() : null);
					bool anyMissing = yAxes == null || renderableSeries == null || chartModifiers == null;
					if (!anyMissing)
					{
						this.YAxes = null;
						this.RenderableSeriesViewModels = null;
						this.ChartModifiers = null;
						// Each filter drops every element equal to the channel's axis, series or
						// drag modifier, and keeps all other elements in their original order.
						yAxes = yAxes.Where((IAxisViewModel x) => !object.Equals(x, traceRecordChannelViewModel.AxisViewModel)).ToList<IAxisViewModel>();
						renderableSeries = renderableSeries.Where((IRenderableSeriesViewModel x) => !object.Equals(x, traceRecordChannelViewModel.SeriesViewModel)).ToList<IRenderableSeriesViewModel>();
						chartModifiers = chartModifiers.Where((IChartModifier x) => !object.Equals(x, traceRecordChannelViewModel.AxisDragModifier)).ToList<IChartModifier>();
						// The steps mirror the add handler: the collections are nulled, the
						// content list changes, and then new collections are assigned.
						this.ContentViewModels.Remove(traceRecordChannelViewModel);
						this.YAxes = new ObservableCollection<IAxisViewModel>(yAxes);
						this.RenderableSeriesViewModels = new ObservableCollection<IRenderableSeriesViewModel>(renderableSeries);
						this.ChartModifiers = new ObservableCollection<IChartModifier>(chartModifiers);
						List<IRenderableSeriesViewModel> allRenderableSeriesViewModels = this._allRenderableSeriesViewModels;
						if (allRenderableSeriesViewModels != null)
						{
							// List.Remove drops only the first matching series; this is skipped
							// when the list field is null.
							allRenderableSeriesViewModels.Remove(traceRecordChannelViewModel.SeriesViewModel);
						}
						base.OnPropertyChanged("XAxisId");
						base.OnPropertyChanged("YAxisId");
						this.OnSignalsChanged();
						this.OnZoomToExtentsCommand();
					}
				}
			}
		}

		/// <summary>
		/// Copies the Removed handler to a local so the null check and the call use the same
		/// delegate. The request carries RemoveTraceMode.Single.
		/// </summary>
		private void InvokeRemove()
		{
			EventHandler<RemoveTraceRecordViewModelEventArgs> removed = this.Removed;
			bool hasHandlers = removed != null;
			if (hasHandlers)
			{
				removed(this, new RemoveTraceRecordViewModelEventArgs(RemoveTraceMode.Single));
			}
		}

		/// <summary>
		/// Same pattern as InvokeRemove, but asks listeners to remove all records with
		/// RemoveTraceMode.All.
		/// </summary>
		private void InvokeRemoveAll()
		{
			EventHandler<RemoveTraceRecordViewModelEventArgs> removed = this.Removed;
			bool hasHandlers = removed != null;
			if (hasHandlers)
			{
				removed(this, new RemoveTraceRecordViewModelEventArgs(RemoveTraceMode.All));
			}
		}

		/// <summary>
		/// Same pattern, with RemoveTraceMode.AllButThis naming this record as the one to keep.
		/// </summary>
		private void InvokeRemoveAllButThis()
		{
			EventHandler<RemoveTraceRecordViewModelEventArgs> removed = this.Removed;
			bool hasHandlers = removed != null;
			if (hasHandlers)
			{
				removed(this, new RemoveTraceRecordViewModelEventArgs(RemoveTraceMode.AllButThis));
			}
		}

		/// <summary>
		/// The X axis takes major grid lines from ShowGrid but never gets minor lines or bands.
		/// When a channel is the last selected one, UpdateChartGrid decides the Y grid. Otherwise
		/// the first Y axis flagged IsPrimaryAxis gets grid lines and bands from ShowGrid. With no
		/// primary axis, the Y axes are left unchanged.
		/// </summary>
		private void InvokeToggleGrid()
		{
			TraceRecordChannelViewModel lastSelectedContentWrapper = VisualizationHelper.GetLastSelectedContentWrapper(this.ContentViewModels.Where((TraceRecordContentItemViewModel x) => x is TraceRecordChannelViewModel).Cast<TraceRecordChannelViewModel>());
			IAxisViewModel xAxis = this.XAxis;
			if (xAxis != null)
			{
				xAxis.DrawMajorGridLines = new bool?(this.ShowGrid);
				xAxis.DrawMinorGridLines = new bool?(false);
				xAxis.DrawMajorBands = new bool?(false);
			}
			bool hasSelection = lastSelectedContentWrapper != null;
			if (hasSelection)
			{
				this.UpdateChartGrid(lastSelectedContentWrapper);
			}
			else
			{
				IAxisViewModel primaryAxis = ((this.YAxes != null) ? this.YAxes.FirstOrDefault((IAxisViewModel x) => x.IsPrimaryAxis) : null);
				bool hasPrimaryAxis = primaryAxis != null;
				if (hasPrimaryAxis)
				{
					primaryAxis.DrawMajorGridLines = new bool?(this.ShowGrid);
					primaryAxis.DrawMinorGridLines = new bool?(false);
					primaryAxis.DrawMajorBands = new bool?(this.ShowGrid);
				}
			}
		}

		/// <summary>
		/// Flips each series' flag on its own, so series that start with mixed settings stay mixed
		/// after the toggle.
		/// </summary>
		private void InvokeToggleAntiAliasing()
		{
			foreach (IRenderableSeriesViewModel renderableSeriesViewModel in this.RenderableSeriesViewModels)
			{
				renderableSeriesViewModel.AntiAliasing = !renderableSeriesViewModel.AntiAliasing;
			}
		}

		/// <summary>
		/// Stores the flag and announces it, then sets every trigger view model's IsEnabled to the
		/// opposite of the flag and every trigger line annotation's IsHidden to the flag. A null
		/// ContentViewModels or AnnotationViewModels simply skips that group.
		/// </summary>
		public void ApplyTimeContextDisabled(bool disabled)
		{
			this.TimeContextDisabled = disabled;
			base.OnPropertyChanged("TimeContextDisabled");
			List<TraceRecordTriggerViewModel> triggerViewModels = ((this.ContentViewModels != null) ? this.ContentViewModels.OfType<TraceRecordTriggerViewModel>().ToList<TraceRecordTriggerViewModel>() : null);
			if (triggerViewModels != null)
			{
				foreach (TraceRecordTriggerViewModel traceRecordTriggerViewModel in triggerViewModels)
				{
					traceRecordTriggerViewModel.IsEnabled = !disabled;
				}
			}
			// When AnnotationViewModels is null, the null-conditional result falls back to an
			// empty sequence, so the loop runs zero times.
			foreach (TriggerLineAnnotationViewModel triggerLineAnnotationViewModel in ((this.AnnotationViewModels != null) ? this.AnnotationViewModels.OfType<TriggerLineAnnotationViewModel>() : null) ?? Enumerable.Empty<TriggerLineAnnotationViewModel>())
			{
				triggerLineAnnotationViewModel.IsHidden = disabled;
			}
		}

		/// <summary>
		/// Asks each of the seven chart commands to re-evaluate CanExecute, skipping any that are
		/// null. It is called after axis, visibility and range-history changes.
		/// </summary>
		public void InvalidateCommands()
		{
			RelayCommand undoCommand = this.UndoCommand;
			if (undoCommand != null)
			{
				undoCommand.InvalidateCanExecuteAsync();
			}
			RelayCommand redoCommand = this.RedoCommand;
			if (redoCommand != null)
			{
				redoCommand.InvalidateCanExecuteAsync();
			}
			RelayCommand zoomToYExtentsCommand = this.ZoomToYExtentsCommand;
			if (zoomToYExtentsCommand != null)
			{
				zoomToYExtentsCommand.InvalidateCanExecuteAsync();
			}
			RelayCommand zoomToExtentsCommand = this.ZoomToExtentsCommand;
			if (zoomToExtentsCommand != null)
			{
				zoomToExtentsCommand.InvalidateCanExecuteAsync();
			}
			RelayCommand combineAxesCommand = this.CombineAxesCommand;
			if (combineAxesCommand != null)
			{
				combineAxesCommand.InvalidateCanExecuteAsync();
			}
			RelayCommand combineAllAxesCommand = this.CombineAllAxesCommand;
			if (combineAllAxesCommand != null)
			{
				combineAllAxesCommand.InvalidateCanExecuteAsync();
			}
			RelayCommand splitAllAxesCommand = this.SplitAllAxesCommand;
			if (splitAllAxesCommand != null)
			{
				splitAllAxesCommand.InvalidateCanExecuteAsync();
			}
		}

		/// <summary>
		/// Re-queries all command states whenever the chart's range history changes.
		/// </summary>
		private void OnRangeHistoryChanged(object sender, HistoryChangedEventArgs e)
		{
			this.InvalidateCommands();
		}

		/// <summary>
		/// Acts only when the sender is a channel view model whose tagged series has a YAxisId
		/// matching an axis in YAxes. Every series is cast to BaseRenderableSeriesViewModel to read
		/// its Tag.
		/// </summary>
		private void TraceChannelResultWrapperOnVisibilityChanged(object sender, System.EventArgs eventArgs)
		{
			TraceRecordChannelViewModel traceRecordChannelViewModel = sender as TraceRecordChannelViewModel;
			bool notChannel = traceRecordChannelViewModel == null;
			if (!notChannel)
			{
				bool axisMissing = this.YAxes == null || this.YAxes.FirstOrDefault((IAxisViewModel x) => object.Equals(x.Id, this.RenderableSeriesViewModels.FirstOrDefault((IRenderableSeriesViewModel vm) => object.Equals(((BaseRenderableSeriesViewModel)vm).Tag, traceRecordChannelViewModel))?.YAxisId)) == null;
				if (!axisMissing)
				{
					// When no non-X channel is visible, the toggled channel loses primary status,
					// but its axis still takes bands and grid lines from ShowGrid. When some
					// channel is visible and the primary-axis count is not exactly one, the
					// primary role is reassigned.
					bool noneVisible = !this.OrderedTraceChannelResultWrappers.Any((TraceRecordChannelViewModel x) => x.IsVisible);
					if (noneVisible)
					{
						traceRecordChannelViewModel.IsPrimaryAxis = false;
						traceRecordChannelViewModel.AxisViewModel.IsPrimaryAxis = false;
						traceRecordChannelViewModel.AxisViewModel.DrawMajorBands = new bool?(this.ShowGrid);
						traceRecordChannelViewModel.AxisViewModel.DrawMajorGridLines = new bool?(this.ShowGrid);
						traceRecordChannelViewModel.AxisViewModel.DrawMinorGridLines = new bool?(false);
						this.InvalidateCommands();
					}
					else
					{
						bool primaryAxisMissing = !this.IsThePrimaryAxisSet();
						if (primaryAxisMissing)
						{
							this.FindAndApplyNextPrimaryAxis(traceRecordChannelViewModel);
						}
					}
					// The series visibility always follows the channel, whichever axis branch runs
					// next.
					traceRecordChannelViewModel.SeriesViewModel.IsVisible = traceRecordChannelViewModel.IsVisible;
					// An uncombined channel owns its axis, so the axis is shown or collapsed with
					// the channel.
					bool notCombined = !traceRecordChannelViewModel.IsCombined;
					if (notCombined)
					{
						IAxisViewModel channelAxis = traceRecordChannelViewModel.AxisViewModel;
						channelAxis.Visibility = (traceRecordChannelViewModel.IsVisible ? Visibility.Visible : Visibility.Collapsed);
					}
					else
					{
						// A combined channel shares its axis with its group. For example, with A
						// and B grouped, hiding A while B is visible keeps the axis Visible, and
						// hiding B as well makes it Collapsed. A null or unknown group id leaves
						// the axis visibility unchanged.
						uint? axisGroupId = traceRecordChannelViewModel.AxisGroupId;
						bool hasAxisGroup = axisGroupId != null;
						if (hasAxisGroup)
						{
							bool isKnownGroup = this.AxisGroups.ContainsKey(axisGroupId.Value);
							if (isKnownGroup)
							{
								bool isHidden = !traceRecordChannelViewModel.IsVisible;
								if (isHidden)
								{
									IEnumerable<TraceRecordChannelViewModel> otherGroupMembers = this.AxisGroups[axisGroupId.Value].Where((TraceRecordChannelViewModel x) => x != traceRecordChannelViewModel);
									IAxisViewModel channelAxis = traceRecordChannelViewModel.AxisViewModel;
									channelAxis.Visibility = (otherGroupMembers.Any((TraceRecordChannelViewModel x) => x.IsVisible) ? Visibility.Visible : Visibility.Collapsed);
								}
								else
								{
									IAxisViewModel channelAxis = traceRecordChannelViewModel.AxisViewModel;
									channelAxis.Visibility = Visibility.Visible;
								}
							}
						}
					}
					this.InvalidateCommands();
					// AllSelectedVisible is announced because one channel's visibility has
					// changed.
					base.OnPropertyChanged("AllSelectedVisible");
				}
			}
		}

		/// <summary>
		/// Returns true only when exactly one channel is visible, primary and not the X axis. Zero
		/// matches, two or more matches, or a null content list all give false. For example, two
		/// visible primaries give a count of 2 and so false.
		/// </summary>
		private bool IsThePrimaryAxisSet()
		{
			ObservableCollection<TraceRecordContentItemViewModel> contentViewModels = this.ContentViewModels;
			bool noContent = contentViewModels == null;
			return !noContent && contentViewModels.Where((TraceRecordContentItemViewModel x) => x is TraceRecordChannelViewModel).Count((TraceRecordContentItemViewModel x) => ((TraceRecordChannelViewModel)x).IsVisible && ((TraceRecordChannelViewModel)x).IsPrimaryAxis && !((TraceRecordChannelViewModel)x).IsXAxis) == 1;
		}

		/// <summary>
		/// Recomputed on each access, so every read builds a new sorted list. It is null when
		/// ContentViewModels is null.
		/// </summary>
		private List<TraceRecordChannelViewModel> OrderedTraceChannelResultWrappers
		{
			get
			{
				return this.GetOrderedTraceChannelResultWrappers();
			}
		}

		/// <summary>
		/// Excludes channels marked IsXAxis and sorts the rest by ascending ChannelId.
		/// </summary>
		private List<TraceRecordChannelViewModel> GetOrderedTraceChannelResultWrappers()
		{
			ObservableCollection<TraceRecordContentItemViewModel> contentViewModels = this.ContentViewModels;
			bool noContent = contentViewModels == null;
			return (!noContent) ? contentViewModels.Where((TraceRecordContentItemViewModel x) => x is TraceRecordChannelViewModel && !(x as TraceRecordChannelViewModel).IsXAxis).Cast<TraceRecordChannelViewModel>().OrderBy((TraceRecordChannelViewModel x) => x.ChannelId).ToList<TraceRecordChannelViewModel>() : null;
		}

		/// <summary>
		/// Demotes the given channel, drops measure annotations bound to its Y axis and clears its
		/// grid and bands. It then promotes the first visible channel with a higher ChannelId,
		/// wrapping to the lowest visible one. For example, with visible channels 1, 2 and 3,
		/// leaving 2 picks 3 and leaving 3 picks 1. If the given channel is the only visible one,
		/// the wrap-around picks it again and re-promotes it.
		/// </summary>
		private void FindAndApplyNextPrimaryAxis(TraceRecordChannelViewModel traceRecordChannelViewModel)
		{
			traceRecordChannelViewModel.IsPrimaryAxis = false;
			// Annotations of other types yield a null YAxis, do not equal the channel's axis, and
			// are kept.
			List<IAnnotationViewModel> remainingAnnotations = this.AnnotationViewModels.Where((IAnnotationViewModel x) => !object.Equals(traceRecordChannelViewModel.AxisViewModel, (x as MeasureXyAnnotationViewModel)?.YAxis)).ToList<IAnnotationViewModel>();
			this.AnnotationViewModels = null;
			this.AnnotationViewModels = new ObservableCollection<IAnnotationViewModel>(remainingAnnotations);
			traceRecordChannelViewModel.AxisViewModel.IsPrimaryAxis = false;
			traceRecordChannelViewModel.AxisViewModel.DrawMajorBands = new bool?(false);
			traceRecordChannelViewModel.AxisViewModel.DrawMajorGridLines = new bool?(false);
			traceRecordChannelViewModel.AxisViewModel.DrawMinorGridLines = new bool?(false);
			TraceRecordChannelViewModel nextPrimaryChannel = this.OrderedTraceChannelResultWrappers.FirstOrDefault((TraceRecordChannelViewModel x) => x.ChannelId > traceRecordChannelViewModel.ChannelId && x.IsVisible) ?? this.OrderedTraceChannelResultWrappers.FirstOrDefault((TraceRecordChannelViewModel x) => x.IsVisible);
			bool found = nextPrimaryChannel != null;
			if (found)
			{
				nextPrimaryChannel.IsPrimaryAxis = true;
				nextPrimaryChannel.AxisViewModel.IsPrimaryAxis = true;
				nextPrimaryChannel.AxisViewModel.DrawMajorBands = new bool?(this.ShowGrid);
				nextPrimaryChannel.AxisViewModel.DrawMajorGridLines = new bool?(this.ShowGrid);
				nextPrimaryChannel.AxisViewModel.DrawMinorGridLines = new bool?(false);
				// The promoted axis is moved to index 0 of a new YAxes collection; an axis already
				// at index 0 is left in place.
				ObservableCollection<IAxisViewModel> yAxes = new ObservableCollection<IAxisViewModel>(this.YAxes.ToList<IAxisViewModel>());
				this.YAxes = null;
				int index = yAxes.IndexOf(nextPrimaryChannel.AxisViewModel);
				bool notFirst = index != 0;
				if (notFirst)
				{
					yAxes.Move(index, 0);
				}
				this.YAxes = yAxes;
				this.InvalidateCommands();
			}
		}
	}
}
