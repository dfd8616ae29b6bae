/*
 * Charts time measurements. Each time the view model raises ListCollectionViewChanged, every
 * TimeMeasureInformation in its list becomes one x index, with its start in the StartTS series and
 * its duration in the Time series. The y axis is then fitted to the span from the earliest start
 * to the latest end. The constructor and OnDataContextChanged keep the handler attached to the
 * current view model and detach it from a replaced one. An index-to-item map rebuilt each time
 * feeds the x axis labels, and double-clicking restores the fitted ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using SciChart.Charting;
using SciChart.Charting.Common.MarkupExtensions;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
	/// <summary> 
	/// Interaktionslogik für InternalDebugTimeMeasurePageView.xaml 
	/// </summary> 
	[PageViewModelType(typeof(InternalDebugTimeMeasurePageViewModel))]
	public partial class InternalDebugTimeMeasurePageView
	{
		#region Private fields 
		bool _firstTimeRendered;
		
		// Key is the Id
		private Dictionary<int, TimeMeasureInformation> _idOrderDictionary;
		#endregion Private fields 

		#region Constructor 
		public InternalDebugTimeMeasurePageView()
		{
			InitializeComponent();

			var theme = new Styles.TraceTheme();
			ThemeManager.AddTheme("TraceTheme", theme);

			ThemeManager.SetTheme(sciChart, "TraceTheme");

			EffectManager.EnableDropShadows = false;
            
			// DataContextChanged is hooked only after this line, so a view model already present
			// at construction would otherwise never be subscribed.
			if (DataContext is InternalDebugTimeMeasurePageViewModel viewModel)
			{
				viewModel.ListCollectionViewChanged += VmOnListCollectionViewChanged;
			}

			DataContextChanged += OnDataContextChanged;
		}
		#endregion Constructor 

		#region Methods
		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.OldValue is InternalDebugTimeMeasurePageViewModel oldCls)
			{
				oldCls.ListCollectionViewChanged -= VmOnListCollectionViewChanged;
			}

			if (e.NewValue is InternalDebugTimeMeasurePageViewModel newCls)
			{
				newCls.ListCollectionViewChanged += VmOnListCollectionViewChanged;
			}
		}

		/// <summary>
		/// Rebuilds both series from scratch on every change. Example: the items (Start 100,
		/// DurationTicks 50) and (Start 40, DurationTicks 20) give points at x 0 and 1, with min 40
		/// and max 150, so the y range becomes 40 to 150.
		/// </summary>
		private void VmOnListCollectionViewChanged(object sender, EventArgs e)
		{
			var viewModel = sender as InternalDebugTimeMeasurePageViewModel;

			if (viewModel?.ListCollectionView != null)
			{
				var startTimeStamp = new XyDataSeries<int, double>() { SeriesName = "StartTS" };
				var duration = new XyDataSeries<int, double>() { SeriesName = "Duration" };
				
				double min = double.MaxValue;
				double max = 0;
				
				var idOrderDictionary = new Dictionary<int, TimeMeasureInformation>();
				
				for (int index = 0; index < viewModel.ListCollectionView.Count; index++)
				{
					var item = viewModel.ListCollectionView.GetItemAt(index) as TimeMeasureInformation;
					
					// A null item counts as start 0 and duration 0, which pulls min down to 0, and
					// it is still stored in the map.
					var startTSLong = item?.Start ?? 0;
					if (startTSLong < min)
					{
						min = startTSLong;
					}

					var durationLong = item?.DurationTicks ?? 0;
					if (startTSLong + durationLong > max)
					{
						max = startTSLong + durationLong;
					}
					
					startTimeStamp.Append(index, startTSLong);
					duration.Append(index, durationLong);
					idOrderDictionary.Add(index, item);
				}

				_idOrderDictionary = idOrderDictionary;

				// SuspendUpdates defers redrawing until the using block ends, so the series, label
				// and range changes all render together.
				using (sciChart.SuspendUpdates())
				{
					StartTS.DataSeries = startTimeStamp;
					Time.DataSeries = duration;

					VisibleMaxRange = new DoubleRange(min, max);
					
					// Invoke runs these changes synchronously on the view's dispatcher thread,
					// still inside the suspended block.
					Dispatcher?.Invoke(() =>
					{
						StartTS.ShowLabel = false;
						numericXAxis.LabelProvider = new TimeMeasureInformationLabelProvider(GetTimeMeasureInformationById);
						numericYAxis.LabelProvider = new TimeStampLabelProvider();
						
						numericYAxis.VisibleRange = VisibleMaxRange.Clone();
					});
				}
			}
		}

		public DoubleRange VisibleMaxRange { get; set; }

		/// <summary>
		/// Returns the item plotted at x index id, or null before the first rebuild or when the
		/// index lies outside the current list.
		/// </summary>
		private TimeMeasureInformation GetTimeMeasureInformationById(int id)
		{
			if (_idOrderDictionary != null && _idOrderDictionary.ContainsKey(id))
			{
				return _idOrderDictionary[id];
			}

			return null;
		}
		#endregion Methods

		/// <summary>
		/// Restores the y axis to the fitted range, if one has been computed, and the x axis to the
		/// full data range; cloning gives each axis its own copy rather than the stored instance.
		/// </summary>
		private void SciChartSurface_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (VisibleMaxRange != null)
			{
				numericYAxis.VisibleRange = VisibleMaxRange.Clone();
			}
			numericXAxis.VisibleRange = (IRange)numericXAxis.DataRange.Clone();
		}
	}
}
