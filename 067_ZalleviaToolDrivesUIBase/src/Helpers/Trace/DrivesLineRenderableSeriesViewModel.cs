/*
 * Line series view model that stores a unit string for tooltips.
 */
using SciChart.Charting.Model.ChartSeries;
using System;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class DrivesLineRenderableSeriesViewModel : LineRenderableSeriesViewModel
    {
        /// <summary>
        /// SciChart's MVVM API creates a DrivesLineRenderableSeries for this model, and that view
        /// reads Unit back through its DataContext.
        /// </summary>
        public override Type ViewType => typeof(DrivesLineRenderableSeries);
        public DrivesLineRenderableSeriesViewModel(string unit)
        {
            Unit = unit;
        }

        public string Unit { get; }
    }
}
