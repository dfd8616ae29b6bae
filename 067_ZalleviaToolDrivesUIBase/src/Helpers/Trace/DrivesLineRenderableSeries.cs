using SciChart.Charting.Visuals.RenderableSeries;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Supplies hit-test and tooltip info carrying the series unit as " [unit]". The suffix is
    /// empty when the DataContext is not a DrivesLineRenderableSeriesViewModel or the unit is
    /// blank.
    /// </summary>
    public class DrivesLineRenderableSeries : FastLineRenderableSeriesForMvvm
    {
        public override SciChart.Charting.Model.ChartData.SeriesInfo GetSeriesInfo(HitTestInfo hitTestInfo)
        {
            var unit = (DataContext as DrivesLineRenderableSeriesViewModel)?.Unit;
            return new DrivesSeriesInfo(this, hitTestInfo, !string.IsNullOrWhiteSpace(unit) ? " [" + unit + "]" : string.Empty);
        }
    }
}
