/*
 * Hit-test series info that carries a unit string alongside the XY data supplied by the base
 * class.
 */
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations
{
  public class UnitSeriesInfo : XySeriesInfo
  {
    public UnitSeriesInfo(IRenderableSeries rSeries, HitTestInfo hitTestInfo, string unit) : base(rSeries, hitTestInfo)
    {
      Unit = unit;
    }

    public string Unit { get; }
  }
}
