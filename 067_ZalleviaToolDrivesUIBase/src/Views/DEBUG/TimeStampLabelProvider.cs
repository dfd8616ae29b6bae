/*
 * Formats chart axis and cursor labels by reading each numeric value as DateTime ticks. Values
 * above 10,000,000 ticks (one second) show hours, and smaller ones show only minutes, seconds and
 * milliseconds. A string value, or a value that fails conversion, shows its own ToString.
 */
using System;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class TimeStampLabelProvider : NumericLabelProvider
    {
        public override string FormatLabel(IComparable dataValue)
        {
            string formattedString = null;
            try
            {
                if (!(dataValue is string))
                {
                    // A long is read directly, so large tick counts do not lose precision through
                    // a double.
                    if (dataValue is long)
                    {
                        if ((long)dataValue > 10000000L)
                        {
                            DateTime dateTime = new DateTime((long)dataValue);
                            return dateTime.ToString("HH:mm:ss.fff");
                        }

                        DateTime dateTime2 = new DateTime((long)dataValue);
                        // For example, 5,000,000 ticks gives "00:00.500".
                        return dateTime2.ToString("mm:ss.fff");
                    }

                    double numericDataValue = dataValue.ToDouble();
                    if (numericDataValue > 10000000)
                    {
                        // The cast drops any fractional ticks, and negative or out-of-range values
                        // throw, which the catch turns into the fallback.
                        DateTime dateTime = new DateTime((long)numericDataValue);
                        return dateTime.ToString("HH:mm:ss.fff");
                    }

                    DateTime dateTime3 = new DateTime((long)numericDataValue);
                    return dateTime3.ToString("mm:ss.fff");
                }
            }
            catch { }

            return formattedString ?? dataValue.ToString();
        }

        public override string FormatCursorLabel(IComparable dataValue)
        {
            // Cursor labels use the same tick formatting as axis labels.
            return this.FormatLabel(dataValue);
        }
    }
}
