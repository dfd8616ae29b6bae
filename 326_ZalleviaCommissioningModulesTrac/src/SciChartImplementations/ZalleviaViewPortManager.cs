/*
 * Viewport manager that reshapes autoranged axis ranges according to ZoomMode. For Y, it fits the
 * extremes of the series bound to the axis with 10% padding and widens flat data. For X, setting
 * IsXRangeShiftValid pins the maximum to the data maximum. ExtentsAll pads flat X data by 1.
 * Callers set ZoomMode and IsXRangeShiftValid; this class clears IsXRangeShiftValid after an
 * overshoot shift.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations
{
    public class ZalleviaViewPortManager : DefaultViewportManager
    {
        public ZoomMode ZoomMode { get; set; }

        public bool IsXRangeShiftValid { get; internal set; }

        protected override IRange OnCalculateNewYRange(IAxis yAxis, SciChart.Charting.Services.RenderPassInfo renderPassInfo)
        {
            // The base range is converted to a DoubleRange and then mutated in place by the
            // branches below.
            var baseResult = base.OnCalculateNewYRange(yAxis, renderPassInfo)?.AsDoubleRange();
            if (baseResult == null)
            {
                return null;
            }

            // When there is no render info, no data range or the axis is hidden, the base range is
            // returned unchanged.
            if (renderPassInfo == null)
            {
                return baseResult;
            }

            if (yAxis?.DataRange == null)
            {
                return baseResult;
            }

            if (yAxis.Visibility != System.Windows.Visibility.Visible)
            {
                return baseResult;
            }

            if (ZoomMode == ZoomMode.ExtentsAll)
            {
                // Only series attached to this axis by its Id contribute to the extremes.
                var renderableSeries = renderPassInfo.RenderableSeries.Where(x => x.YAxisId == ((IAxisCore)yAxis).Id).ToArray();
                var yMin = renderableSeries.Min(x => x.DataSeries.YMin).ToDouble();
                var yMax = renderableSeries.Max(x => x.DataSeries.YMax).ToDouble();

                // All series on this axis sit at the same value, so the range has to be widened
                // artificially.
                if (Math.Abs(yMax - yMin) < 0.00000000000001)
                {
                    // Beyond ±1e14 the bounds are moved by 100 representable doubles through
                    // GetNewLimit instead of by a fixed ±1.2.
                    if (yMin > 100000000000000 || yMin < -100000000000000)
                    {
                        baseResult.Min = GetNewLimit(yMin, false);
                        baseResult.Max = GetNewLimit(yMax, true);
                    }
                    else
                    {
                        // For example, flat data at 5 gives a range of 3.8 to 6.2.
                        baseResult.Max = yMax + 1.2;
                        baseResult.Min = yMin - 1.2;
                    }
                }
                else
                {
                    // The padding is 10% of the span on each side, so data from 0 to 50 gives -5
                    // to 55.
                    var space = (yMax - yMin) * 0.1;
                    var max = yMax + space;
                    var min = yMin - space;
                    // The padded range is applied only when min does not exceed max; otherwise the
                    // base range stays.
                    if (min <= max)
                    {
                        baseResult.Max = max;
                        baseResult.Min = min;
                    }
                }
            }
            else if (ZoomMode == ZoomMode.ExtentsY)
            {
                // Flat data widens the base range by 1.2 on each side rather than using the series
                // extremes.
                if (Math.Abs(yAxis.DataRange.Diff.ToDouble()) < 0.000000000000001)
                {
                    const double extra = 0.2;
                    baseResult.Min = baseResult.Min - 1 - extra;
                    baseResult.Max = baseResult.Max + 1 + extra;
                }
                else
                {
                    // Otherwise the same 10% padding as ExtentsAll applies, but without the min ≤
                    // max check.
                    var renderableSeries = renderPassInfo.RenderableSeries.Where(x => x.YAxisId == ((IAxisCore)yAxis).Id).ToArray();
                    var yMin = renderableSeries.Min(x => x.DataSeries.YMin).ToDouble();
                    var yMax = renderableSeries.Max(x => x.DataSeries.YMax).ToDouble();

                    var space = (yMax - yMin) * 0.1;
                    baseResult.Min = yMin - space;
                    baseResult.Max = yMax + space;
                }
            }
            return baseResult;
        }

        /// <summary>
        /// Steps the IEEE 754 bit pattern by 100 units in the last place. For non-negative values
        /// larger bits mean a larger value, and for negative values larger bits mean a more
        /// negative value. The step direction therefore flips with the sign, so the max always
        /// moves up and the min always moves down.
        /// </summary>
        private double GetNewLimit(double value, bool isMax)
        {
            var raw = BitConverter.DoubleToInt64Bits(value);
            if (value >= 0)
            {
                if (!isMax)
                {
                    return BitConverter.Int64BitsToDouble(raw - 100);
                }

                return BitConverter.Int64BitsToDouble(raw + 100);
            }

            if (!isMax)
            {
                return BitConverter.Int64BitsToDouble(raw + 100);
            }

            return BitConverter.Int64BitsToDouble(raw - 100);
        }

        protected override IRange OnCalculateNewXRange(IAxis xAxis)
        {
            var result = base.OnCalculateNewXRange(xAxis).AsDoubleRange();

            // In ExtentsY the X axis keeps the base range.
            if (ZoomMode == ZoomMode.ExtentsY)
            {
                return result;
            }

            if (xAxis?.DataRange == null)
            {
                return result;
            }

            if (IsXRangeShiftValid)
            {
                var measureRangeMax = xAxis.DataRange.Max.ToDouble();
                // If the base max overshoots the data max, min is moved left by the overshoot so
                // the width is kept. For example, a range of 10 to 110 with a data max of 100
                // becomes 0 to 100.
                if (measureRangeMax < result.Max)
                {
                    // adapt min with measure time before varying max
                    if (result.Max > measureRangeMax)
                    {
                        result.Min = result.Min - (result.Max - measureRangeMax);
                    }
                    // Sometimes even without change to the result class, the measure time jumps back to the previous maximum. This hack keeps track of that by checking if after a new measure range it just resets back to the old one
                    IsXRangeShiftValid = false;
                }
                // When there is no overshoot, only max is raised to the data max and the flag
                // stays set.
                result.Max = measureRangeMax;
            }
            else if (ZoomMode == ZoomMode.ExtentsAll && Math.Abs(xAxis.DataRange.Diff.ToDouble()) < 0.000000000000001)
            {
                // Flat X data in ExtentsAll is padded by 1, so a single sample at 3 gives a range
                // of 2 to 4.
                result.Min = xAxis.DataRange.Min.ToDouble() - 1;
                result.Max = xAxis.DataRange.Max.ToDouble() + 1;
            }

            return result;
        }
    }
}
