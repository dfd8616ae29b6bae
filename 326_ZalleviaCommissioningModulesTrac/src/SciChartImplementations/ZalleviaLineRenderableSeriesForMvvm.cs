/*
 * Line series whose hit-test info carries the unit from its view model.
 */
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Visuals.RenderableSeries;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations
{
  public class ZalleviaLineRenderableSeriesForMvvm : FastLineRenderableSeriesForMvvm
  {
    public override SeriesInfo GetSeriesInfo(HitTestInfo hitTestInfo)
    {
      var unit = (this.DataContext as ZalleviaLineRenderableSeriesViewModel)?.Unit;
      // The unit is passed pre-formatted: "mm" becomes " [mm]", and a missing or blank unit
      // becomes an empty string.
      var unitAddition = !string.IsNullOrWhiteSpace(unit) ? $" [{unit}]" : string.Empty;
      return new UnitSeriesInfo(this, hitTestInfo, unitAddition);
    }
  }
}
