/*
 * XY hit-test info extended with a unit suffix supplied by DrivesLineRenderableSeries.
 */
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class DrivesSeriesInfo : XySeriesInfo
    {
        public DrivesSeriesInfo(DrivesLineRenderableSeries rSeries, HitTestInfo hitTestInfo, string unit) : base(rSeries, hitTestInfo)
        {
            Unit = unit;
        }

        /// <summary>
        /// Already formatted by the caller, for example " [V]", or empty.
        /// </summary>
        public string Unit { get; }
    }
}
