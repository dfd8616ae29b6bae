using System;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Represents a label provider which shows everything in an exponential form
    /// </summary>
    public class ExponentialLabelProvider : NumericLabelProvider
    {
        /// <summary>
        /// Overrides the unit
        /// </summary>
        protected string UnitOverride;

        /// <summary>
        /// Ctor
        /// </summary>
        public ExponentialLabelProvider()
        {
        }

        /// <summary>
        /// Unit Ctor
        /// </summary>
        /// <param name="unit">Unit</param>
        public ExponentialLabelProvider(string unit)
        {
            Unit = unit;
        }

        /// <summary>
        /// Represented Unit
        /// </summary>
        public virtual string Unit { get; }

        /// <summary>
        /// Formats the y axis label
        /// </summary>
        /// <param name="dataValue">Data value</param>
        /// <returns>Formatted string</returns>
        public override string FormatLabel(IComparable dataValue)
        {
            // String values such as header text pass through unformatted.
            if (dataValue is string)
            {
                return dataValue.ToString();
            }

            //no unit here because the row with headers is to small for the unit text
            return $"{dataValue:#.#E+0}";
        }

        /// <summary>
        /// Formats the cursor label
        /// </summary>
        /// <param name="dataValue">Data value</param>
        /// <returns>Formatted string</returns>
        public override string FormatCursorLabel(IComparable dataValue)
        {
            if (dataValue is string)
            {
                return dataValue.ToString();
            }

            return $"{dataValue:#.#E+0}" + " " + (UnitOverride ?? Unit);
        }

        /// <summary>
        /// Format exponential string to exponential string format
        /// </summary>
        /// <param name="value">string</param>
        /// <returns>Formatted string</returns>
        protected string FormatExponentialToSuperscript(string value)
        {
            // Only the part after the first 'E' is treated as exponent; a value without 'E' is
            // returned unchanged.
            var last = value.Split('E');
            if (last.Length > 1)
            {
                var chars = last[1].ToCharArray();
                string manExp = string.Empty;

                // Characters outside sign and digits are dropped from the exponent.
                for (var i = 0; i < chars.Length; i++)
                {
                    switch (chars[i])
                    {
                        case '-':
                            manExp += "⁻";
                            break;
                        case '+':
                            manExp += "⁺";
                            break;
                        case '1':
                            manExp += "¹";
                            break;
                        case '2':
                            manExp += "²";
                            break;
                        case '3':
                            manExp += "³";
                            break;
                        case '4':
                            manExp += "⁴";
                            break;
                        case '5':
                            manExp += "⁵";
                            break;
                        case '6':
                            manExp += "⁶";
                            break;
                        case '7':
                            manExp += "⁷";
                            break;
                        case '8':
                            manExp += "⁸";
                            break;
                        case '9':
                            manExp += "⁹";
                            break;
                        case '0':
                            manExp += "⁰";
                            break;
                    }
                }

                // Mantissa is kept as is, e.g. "2.5E+4" becomes "2.5•10⁺⁴".
                return last[0] + "•10" + manExp;
            }

            return value;
        }

        /// <summary>
        /// Overrides the unit
        /// </summary>
        /// <param name="unit">Unit</param>
        public void SetUnitOverride(string unit)
        {
            // The override takes precedence over Unit in cursor labels until reset.
            UnitOverride = unit;
        }

        /// <summary>
        /// Resets unit overriding
        /// </summary>
        public void ResetUnitOverride()
        {
            UnitOverride = null;
        }
    }
}
