/*
 * Labels a time axis whose raw values are milliseconds, picking the display unit from the axis's
 * MajorDelta. Each tick label is rescaled to that unit. Formatting a tick also renames the parent
 * channel view model to "Name [unit]". Cursor labels carry the unit inline instead. Values that
 * are not doubles, or axes whose visible range is not a DoubleRange, skip the scaling.
 */
using System;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.LabelProviders
{
    public sealed class TimeDataValueLabelProvider : NumericLabelProvider
    {
        #region Constructor

        public TimeDataValueLabelProvider(TraceRecordChannelViewModel parentWrapper)
        {
            _parentWrapper = parentWrapper;
        }
        #endregion

        private readonly TraceRecordChannelViewModel _parentWrapper;

        /// <inheritdoc />
        public override string FormatLabel(IComparable dataValue)
        {
            if (!(dataValue is double axisPointAsDouble))
            {
                return base.FormatLabel(dataValue);
            }

            if (!(ParentAxis.VisibleRange is DoubleRange))
            {
                return axisPointAsDouble.ToString();
            }

            var (value, timeUnit) = GetScaledValueLabel(axisPointAsDouble);

            // This side effect runs for every tick. All ticks share one MajorDelta, so each call
            // writes the same unit into the channel's display name.
            _parentWrapper.DisplayNameOverride = _parentWrapper.Name + " [" + timeUnit + "]";

            // Prints up to four decimals and drops trailing zeros, so 12.5 prints as "12.5".
            return $"{value:0.####}";
        }

        /// <summary>
        /// Thresholds are in milliseconds. For example, a MajorDelta of 5000 falls below 6e4 and
        /// selects seconds, so a value of 12000 becomes 12 "s". Below 1e2 the value is left as
        /// milliseconds.
        /// </summary>
        private (double value, string unit) GetScaledValueLabel(double value)
        {
            // With no parent axis, the delta defaults to 1.0, which selects milliseconds.
            var majorDelta = ParentAxis?.MajorDelta.ToDouble() ?? 1.0;

            string valueLabel;
            double labelText;
            //ns
            if (majorDelta < 1e-8)
            {
                labelText = value * 1e6;
                valueLabel = "ns";
            }
            //µs
            else if (majorDelta < 1e-5)
            {
                labelText = value * 1e3;
                valueLabel = "µs";
            }
            //ms
            else if (majorDelta < 1e2)
            {
                labelText = value;
                valueLabel = "ms";
            }
            //s
            else if (majorDelta < 6e4)
            {
                labelText = value / 1e3;
                valueLabel = "s";
            }
            //m
            else if (majorDelta < 3.6e6)
            {
                labelText = value / 6e4;
                valueLabel = "min";
            }
            //h
            else if (majorDelta < 8.64e7)
            {
                labelText = value / 3.6e6;
                valueLabel = "h";
            }
            else
            {
                // A MajorDelta of 8.64e7 or more, one day in milliseconds, selects days.
                labelText = value / 8.64e7;
                valueLabel = "d";
            }

            return (labelText, valueLabel);
        }



        /// <inheritdoc />
        public override string FormatCursorLabel(IComparable dataValue)
        {
            double dataValueAsDouble;
            if (dataValue is double dubValue)
            {
                dataValueAsDouble = dubValue;
            }
            else
            {
                // Non-double values use the base tick-label formatting, so they get no unit.
                return base.FormatLabel(dataValue);
            }

            if (!(ParentAxis.VisibleRange is DoubleRange))
            {
                return dataValueAsDouble.ToString();
            }

            var (value, timeUnit) = GetScaledValueLabel(dataValueAsDouble);

            // The unit is appended here instead of being written into the channel's display name.
            return $"{value:0.####} {timeUnit}";
        }
    }
}
