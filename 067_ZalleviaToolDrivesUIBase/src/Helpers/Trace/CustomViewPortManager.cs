/*
 * Adjusts the auto-ranged axis limits of a SciChart surface according to ZoomMode. In ExtentsAll a
 * visible Y axis gets a new range built from the lowest and highest values of the series bound to
 * it, padded by 10% of the span on each side. In ExtentsY the base range itself is padded the same
 * way. A flat range is widened by 1.2 instead, since 10% of zero would add nothing. The X range
 * changes only in ExtentsAll when its data is flat. Every other case returns the base calculation
 * unchanged.
 */
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Extensions;
using System;
using System.Linq;
using SciChart.Charting.Services;
using SciChart.Data.Model;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class CustomViewPortManager : DefaultViewportManager
    {
        public ZoomMode ZoomMode { get; set; }

        protected override IRange OnCalculateNewYRange(IAxis yAxis, RenderPassInfo renderPassInfo)
        {
            var chartRange = base.OnCalculateNewYRange(yAxis, renderPassInfo).AsDoubleRange();
            // Hidden Y axes keep the base range in every mode.
            if (yAxis.Visibility != System.Windows.Visibility.Visible) return chartRange;
            if (ZoomMode == ZoomMode.ExtentsAll)
            {
                if (yAxis.DataRange == null) return chartRange;
                // Only series whose YAxisId matches this axis are included, so each Y axis fits
                // its own series.
                var renderableList = renderPassInfo.RenderableSeries.Where(x => x.YAxisId == yAxis.Id);
                var minValue = renderableList.Min(x => x.DataSeries.YMin);
                var maxValue = renderableList.Max(x => x.DataSeries.YMax);

                var minDouble = minValue.ToDouble();
                var maxDouble = maxValue.ToDouble();
                // A flat series at 5 gives 3.8 to 6.2, because the padding is 1 plus a factor of
                // 0.2 on each side.
                if (Math.Abs(maxDouble - minDouble) < 1e-15)
                {
                    var factor = 0.2;
                    chartRange.Min = minDouble - 1 - factor;
                    chartRange.Max = maxDouble + 1 + factor;
                    return chartRange;
                }
                else
                {
                    // For data from 0 to 100 the padding is 10, giving -10 to 110.
                    var diff = (maxDouble - minDouble) * 0.1;
                    chartRange.Min = minDouble - diff;
                    chartRange.Max = maxDouble + diff;
                    return chartRange;
                }
            }
            if (ZoomMode == ZoomMode.ExtentsY)
            {
                if (yAxis.DataRange == null) return chartRange;
                // Flatness is tested on the axis DataRange, but the padding is applied to the
                // base-calculated range.
                if (Math.Abs(yAxis.DataRange.Diff.ToDouble()) < 1e-15)
                {
                    double factor = 0.2;
                    chartRange.Min = chartRange.Min - 1 - factor;
                    chartRange.Max = chartRange.Max + 1 + factor;
                    return chartRange;
                }
                double diff = (chartRange.Max - chartRange.Min) * 0.1;
                chartRange.Min = chartRange.Min - diff;
                chartRange.Max = chartRange.Max + diff;
                return chartRange;
            }
            return chartRange;
        }

        protected override IRange OnCalculateNewXRange(IAxis xAxis)
        {
            var chartRange = base.OnCalculateNewXRange(xAxis).AsDoubleRange();
            if (ZoomMode == ZoomMode.ExtentsAll)
            {
                if (xAxis.DataRange == null) return chartRange;
                if (Math.Abs(xAxis.DataRange.Diff.ToDouble()) < 1e-15)
                {
                    // Flat X data at 3 becomes 2 to 4. Non-flat X data in ExtentsAll falls through
                    // to the base range.
                    chartRange.Min = xAxis.DataRange.Min.ToDouble() - 1;
                    chartRange.Max = xAxis.DataRange.Max.ToDouble() + 1;
                    return chartRange;
                }
                
            }
            return chartRange;
        }
    }
}
