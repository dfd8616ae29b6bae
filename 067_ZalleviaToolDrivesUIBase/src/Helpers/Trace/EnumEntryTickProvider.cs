/*
 * Places one major tick at each enumeration entry's index, in list order, and no minor ticks, so
 * axis marks land exactly on entry values.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using SciChart.Charting.Numerics.TickProviders;
using SciChart.Charting.Visuals.Axes;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class EnumEntryTickProvider : NumericTickProvider
    {
        private readonly IList<EnumEntry> _possibilities;

        public EnumEntryTickProvider(IList<EnumEntry> possibilities)
        {
            _possibilities = possibilities;
        }

        public override IList<double> GetMajorTicks(IAxisParams axis)
        {
            // The axis argument is unused, so the ticks stay the same whatever the visible range.
            return _possibilities.Select(item => (double)item.Index).ToList();
        }

        public override IList<double> GetMinorTicks(IAxisParams axis)
        {
            return new List<double>();
        }
    }
}
