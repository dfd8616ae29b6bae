/*
 * Rescales the two SciChart surfaces FrequencyResponseChart and PhaseResponseChart, which both use
 * one theme registered under "TraceTheme". ResetChartAxes sets each visible X axis to a fixed 1 to
 * 1000 range and fits each visible Y axis to its whole data range. ZoomChartToVisibleExtents keeps
 * the current X window and fits each Y axis to the data inside it. Double-clicks, the two buttons
 * and the view model's DataAdded event all lead into one of these two methods.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;
using Zallevia.Tool.Drives.UIBase.Styles;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Common.MarkupExtensions;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Data.Model;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
  [PageViewModelType(typeof(AutotuningResultPageViewModel))]
  public partial class AutotuningResultPage : DiagnosisPage
  {
    /// <summary>
    /// Shared by every axis animation on the page.
    /// </summary>
    private readonly TimeSpan _animationDuration;

    public AutotuningResultPage()
    {
      _animationDuration = TimeSpan.FromMilliseconds(800);

      InitializeComponent();

      var traceTheme = new TraceTheme();

      // The theme is registered first so that the name passed to SetTheme below resolves to it.
      ThemeManager.AddTheme("TraceTheme", traceTheme);

      ThemeManager.SetTheme(FrequencyResponseChart, "TraceTheme");
      ThemeManager.SetTheme(PhaseResponseChart, "TraceTheme");

      EffectManager.EnableDropShadows = false;
    }

    private void OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // The as cast gives null for any sender that is not a surface; then only the linked-charts
      // branch can rescale anything.
      ZoomToExtents(sender as SciChartSurface);
      e.Handled = true;
    }

    private void ZoomExtents_OnClick(object sender, RoutedEventArgs e)
    {
      ResetChartAxes(FrequencyResponseChart);
      ResetChartAxes(PhaseResponseChart);
    }

    private void ZoomToVisibleExtents_OnClick(object sender, RoutedEventArgs e)
    {
      ZoomChartToVisibleExtents(FrequencyResponseChart);
      ZoomChartToVisibleExtents(PhaseResponseChart);
    }

    private void ZoomToExtents(SciChartSurface surface)
    {
      var pageViewModel = DataContext as AutotuningResultPageViewModel;

      // Nothing is rescaled before the data is loaded, or when DataContext is not this page's view
      // model.
      if (pageViewModel?.IsDataLoaded != true)
      {
        return;
      }

      // Both surfaces are suspended so that their rescaling is applied together when the using
      // blocks dispose.
      using (FrequencyResponseChart.SuspendUpdates())
      using (PhaseResponseChart.SuspendUpdates())
      {
        // When the charts are linked, both are reset whichever surface was double-clicked.
        if (pageViewModel.AreChartsLinked)
        {
          ResetChartAxes(FrequencyResponseChart);
          ResetChartAxes(PhaseResponseChart);
          return;
        }

        if (Equals(surface, FrequencyResponseChart))
        {
          ResetChartAxes(FrequencyResponseChart);
          return;
        }

        if (Equals(surface, PhaseResponseChart))
        {
          ResetChartAxes(PhaseResponseChart);
        }
      }
    }

    private void ResetChartAxes(ISciChartSurface surface)
    {
      foreach (var axis in surface.XAxes)
      {
        if (axis.Visibility == Visibility.Visible)
        {
          axis.AnimateVisibleRangeTo(new DoubleRange(1, 1000), _animationDuration);
        }
      }

      foreach (var axis in surface.YAxes)
      {
        if (axis.Visibility == Visibility.Visible)
        {
          // Each side is padded by a tenth of the span: a data range of 0 to 50 gives a tenth of 5
          // and becomes -5 to 55.
          var visibleRange = axis.DataRange.AsDoubleRange();
          var tenthRange = (visibleRange.Max - visibleRange.Min) * 0.1;
          visibleRange.Min -= tenthRange;
          visibleRange.Max += tenthRange;

          axis.AnimateVisibleRangeTo(visibleRange, _animationDuration);
        }
      }
    }

    private void ZoomChartToVisibleExtents(SciChartSurface surface)
    {
      using (surface.SuspendUpdates())
      {
        IAxis primaryXAxis = null;

        foreach (var xAxis in surface.XAxes)
        {
          // The first axis marked primary is used; when no X axis is primary, nothing is rescaled.
          if (xAxis.IsPrimaryAxis == true)
          {
            primaryXAxis = xAxis;
            break;
          }
        }

        if (primaryXAxis != null)
        {
          var idVisibleRangeMap = new Dictionary<string, IRange>
          {
            { primaryXAxis.Id, primaryXAxis.VisibleRange },
          };

          foreach (var yAxis in surface.YAxes)
          {
            // The windowed range is the Y extent of the data inside the primary X axis's visible
            // range; results that are not a DoubleRange are skipped.
            var visibleRange = yAxis.GetWindowedYRange(idVisibleRangeMap) as DoubleRange;

            if (visibleRange != null)
            {
              var tenthRange = (visibleRange.Max - visibleRange.Min) * 0.1;
              visibleRange.Min -= tenthRange;
              visibleRange.Max += tenthRange;

              yAxis.AnimateVisibleRangeTo(visibleRange, _animationDuration);
            }
          }
        }
      }
    }

    private void AutotuningResultPage_OnInitialized(object sender, EventArgs e)
    {
      // The handler is only attached when DataContext is already set at initialisation; a view
      // model assigned later is not subscribed.
      var viewModel = DataContext as AutotuningResultPageViewModel;

      if (viewModel == null)
      {
        return;
      }

      viewModel.DataAdded += OnDataAdded;
    }

    private void OnDataAdded(object sender, EventArgs e)
    {
      // The button handler does not read its arguments, so passing null is harmless.
      ZoomToVisibleExtents_OnClick(this, null);
    }
  }
}
