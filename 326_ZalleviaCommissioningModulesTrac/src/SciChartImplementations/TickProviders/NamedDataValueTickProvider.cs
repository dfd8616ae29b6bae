/*
 * Axis tick provider that puts major ticks exactly at the values of a given set of named data
 * values and draws no minor ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Numerics.TickProviders;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.TickProviders
{
    public class NamedDataValueTickProvider : NumericTickProvider
    {
        public NamedDataValueTickProvider(IEnumerable<NamedDataValue> namedDataValues)
        {
            // Each value is converted to double with Convert.ChangeType, which throws for a value
            // that cannot be converted. Duplicates collapse, so values 1, 1, 2 give ticks 1 and 2.
            this.MajorTicks = namedDataValues
                .Select(x => (double)Convert.ChangeType(x.Value, typeof(double)))
                .Distinct()
                .ToList();
        }

        public IList<double> MajorTicks { get; set; }
        /// <summary>
        /// Ignores the axis and its visible range; every call returns the same list.
        /// </summary>
        public override IList<double> GetMajorTicks(IAxisParams axis)
        {
            return this.MajorTicks;
        }
        public override IList<double> GetMinorTicks(IAxisParams axis)
        {
            return new List<double>();
        }
    }
}
