/*
 * Shows alias names in place of numeric values on an axis. The constructor converts each
 * NamedDataValue's Value to double and builds a dictionary from value to alias. GetLabelText
 * converts the incoming value the same way and looks it up. Tick labels and cursor labels both use
 * this text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.LabelProviders
{
    public class NamedDataValueLabelProvider : NumericLabelProvider
    {
        #region Constructor

        public NamedDataValueLabelProvider(IEnumerable<NamedDataValue> namedDataValues)
        {
            // ToLookup keeps input order within each group, so when two entries share a value,
            // First keeps the alias listed first. A Value that cannot convert to double throws
            // here, because nothing catches it.
            var valueAliasLookUp = namedDataValues.ToLookup(x => (double)Convert.ChangeType(x.Value, typeof(double)), y => y.ValueAliasName);
            this.ValueAliasNameDictionary = valueAliasLookUp.ToDictionary(x => x.Key, x=>x.First());

        }

        #endregion

        private IDictionary<double, string> ValueAliasNameDictionary { get; }

        private string GetLabelText(IComparable dataValue)
        {
            string labelText = null;
            try
            {
                double dataValueAsDouble;
                if (dataValue is double dubValue)
                {
                    dataValueAsDouble = dubValue;
                }
                else
                {
                    // A value that cannot convert throws; the empty catch swallows it and leaves
                    // labelText null.
                    dataValueAsDouble = (double)Convert.ChangeType(dataValue, typeof(double));
                }
                if (ValueAliasNameDictionary.ContainsKey(dataValueAsDouble))
                {
                    labelText = ValueAliasNameDictionary[dataValueAsDouble];
                }
            }
            catch { }

            // When no alias matches, the value's own text is used, and a null value gives null.
            return labelText ?? dataValue?.ToString();
        }

        /// <inheritdoc />
        public override string FormatLabel(IComparable dataValue)
        {
            return GetLabelText(dataValue);
        }

        /// <inheritdoc />
        public override string FormatCursorLabel(IComparable dataValue)
        {
            return GetLabelText(dataValue);
        }
    }
}
