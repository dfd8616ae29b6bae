/*
 * Formats chart axis and cursor labels by treating each numeric value as an index. The value is
 * rounded to an int and passed to the supplied function, and the MeasuredItem of the result
 * becomes the label. A string value, a null function, a null MeasuredItem or any exception (such
 * as a null result) falls back to the value's own ToString.
 */
using System;
using Zallevia.Tool.Drives.CommonLibBase;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class TimeMeasureInformationLabelProvider : NumericLabelProvider
    {
        /// <summary>
        /// May be null, in which case every label shows the raw value.
        /// </summary>
        private readonly Func<int, TimeMeasureInformation> _timeMeasureInformationFunc;

        public TimeMeasureInformationLabelProvider(Func<int, TimeMeasureInformation> timeMeasureInformationFunc)
        {
            this._timeMeasureInformationFunc = timeMeasureInformationFunc;
        }

        public override string FormatLabel(IComparable dataValue)
        {
            string formattedString = null;
            try
            {
                if (!(dataValue is string))
                {
                    // Math.Round rounds halves to even, so 2.6 looks up entry 3 and 2.5 looks up
                    // entry 2.
                    formattedString = this._timeMeasureInformationFunc?.Invoke((int)Math.Round(dataValue.ToDouble())).MeasuredItem;
                }
            }
            catch { }

            return formattedString ?? dataValue.ToString();
        }

        public override string FormatCursorLabel(IComparable dataValue)
        {
            // Cursor labels use the same index lookup as axis labels.
            return this.GetLabelText(dataValue);
        }

        private string GetLabelText(IComparable dataValue)
        {
            string labelText = null;
            try
            {
                if (!(dataValue is string))
                {
                    labelText = this._timeMeasureInformationFunc?.Invoke((int)Math.Round(dataValue.ToDouble())).MeasuredItem;
                }
            }
            catch { }

            return labelText ?? dataValue.ToString();
        }
    }
}
