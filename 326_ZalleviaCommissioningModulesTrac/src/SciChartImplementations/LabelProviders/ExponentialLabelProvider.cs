/*
 * Formats axis values in scientific notation with the custom format "#.#E+0", so 1500 becomes
 * "1.5E+3". String values pass through unchanged. Cursor labels add a space and a unit, and a unit
 * set by SetUnitOverride wins until it is reset. A protected helper rewrites such text into a
 * "•10" form with a superscript exponent.
 */
using System;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.LabelProviders
{
    public class ExponentialLabelProvider : NumericLabelProvider
    {
        /// <summary>
        /// Leaves Unit unset, so a derived class can supply it by overriding the virtual Unit
        /// property.
        /// </summary>
        protected ExponentialLabelProvider()
        {
        }

        public ExponentialLabelProvider(string unit)
        {
            Unit = unit;
        }

        protected string UnitOverride { get; private set; }
        protected virtual string Unit { get; }

        /// <inheritdoc />
        public override string FormatLabel(IComparable dataValue)
        {
            // String values, such as category text, are returned as they are instead of being
            // passed to the numeric format.
            if (dataValue is string)
            {
                return dataValue.ToString();
            }

            // With "#.#", at most one digit follows the point, so 1234 gives "1.2E+3".
            return string.Format("{0:#.#E+0}", dataValue);
        }

        /// <inheritdoc />
        public override string FormatCursorLabel(IComparable dataValue)
        {
            if (dataValue is string)
            {
                return dataValue.ToString();
            }
            return string.Format("{0:#.#E+0}", dataValue) + " " + (UnitOverride ?? Unit);
        }

        /// <summary>
        /// Turns "1.5E+3" into "1.5•10⁺³". It splits only on an uppercase 'E', so text without one
        /// is returned unchanged, and null gives an empty string.
        /// </summary>
        protected string FormatExponentialToSuperscript(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            
            string[] splited = value.Split('E');
            if (splited.Length > 1)
            {
                // Only the text after the first 'E' is converted, and any further 'E' parts are
                // ignored. Each sign and digit maps to its superscript form; any other character
                // has no case and is dropped.
                char[] chars = splited[1].ToCharArray();
                string exponential = string.Empty;
                foreach (char achar in chars)
                {
                    switch (achar)
                    {
                        case '-':
                            exponential += "⁻";
                            break;
                        case '+':
                            exponential += "⁺";
                            break;
                        case '1':
                            exponential += "¹";
                            break;
                        case '2':
                            exponential += "²";
                            break;
                        case '3':
                            exponential += "³";
                            break;
                        case '4':
                            exponential += "⁴";
                            break;
                        case '5':
                            exponential += "⁵";
                            break;
                        case '6':
                            exponential += "⁶";
                            break;
                        case '7':
                            exponential += "⁷";
                            break;
                        case '8':
                            exponential += "⁸";
                            break;
                        case '9':
                            exponential += "⁹";
                            break;
                        case '0':
                            exponential += "⁰";
                            break;
                    }
                }
                return splited[0] + "•10" + exponential;
            }
            return value;
        }

        public void SetUnitOverride(string unit)
        {
            UnitOverride = unit;
        }

        public void ResetUnitOverride()
        {
            UnitOverride = null;
        }
    }
}
