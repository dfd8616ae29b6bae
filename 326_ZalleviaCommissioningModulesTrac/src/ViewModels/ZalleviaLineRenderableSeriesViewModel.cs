/*
 * Line series view model that carries a unit string and tells SciChart's MVVM API to create a
 * ZalleviaLineRenderableSeriesForMvvm as its view.
 */
using System;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class ZalleviaLineRenderableSeriesViewModel : LineRenderableSeriesViewModel
    {
        public ZalleviaLineRenderableSeriesViewModel(string? unit) : base()
        {
            this.Unit = unit;
        }

        public override Type? ViewType => typeof(ZalleviaLineRenderableSeriesForMvvm);

        public string? Unit { get; }
    }
}
