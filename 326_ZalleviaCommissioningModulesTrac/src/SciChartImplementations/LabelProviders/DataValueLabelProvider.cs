/*
 * Formats chart axis values through the value-to-text helper. Tick labels use the reduced text.
 * Cursor labels use the full bindable text plus a unit. A unit set with SetUnitOverride replaces
 * the constructor's unit in cursor labels until ResetUnitOverride clears it.
 */
using System;
using Zallevia.Commissioning.Modules.Trace.Parameters.Helpers;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.LabelProviders
{
    public class DataValueLabelProvider : NumericLabelProvider
    {
        #region Constructor

        public DataValueLabelProvider(string unit)
        {
            Unit = unit;
        }

        #endregion

        private string Unit { get; }
        private string UnitOverride { get;  set; }

        /// <inheritdoc />
        public override string FormatLabel(IComparable dataValue)
        {
            var ticklabel = ValueToBindableValueTextHelper.GetReducedValueTextOf(dataValue);
            // A null result from the helper becomes an empty tick label.
            return ticklabel ?? "";
        }

        /// <inheritdoc />
        public override string FormatCursorLabel(IComparable dataValue)
        {
            if (dataValue == null)
            {
                return string.Empty;
            }
            // A null override falls back to the constructor's unit. Tick labels never show a unit.
            return ValueToBindableValueTextHelper.GetBindableValueTextOf(dataValue) + " " + (UnitOverride ?? Unit);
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
