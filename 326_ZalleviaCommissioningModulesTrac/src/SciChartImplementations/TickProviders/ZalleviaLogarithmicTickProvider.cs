/*
 * Logarithmic tick provider that turns on the parent axis's automatic ticks only while the visible
 * range stays inside one decade.
 */
using System;
using System.Collections.Generic;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Numerics.TickProviders;
using SciChart.Core.Extensions;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.TickProviders
{
  public class ZalleviaLogarithmicTickProvider : LogarithmicNumericTickProvider
  {
    public override IList<double> GetMajorTicks(IAxisParams axis)
    {
      if (ParentAxis == null)
      {
        return base.GetMajorTicks(axis);
      }

      // Truncating Log10 gives the decade. A range of 20 to 80 gives 1 and 1, so AutoTicks is
      // true. A range of 5 to 500 gives 0 and 2, so it is false.
      var max = (int)Math.Log10(((IAxisParams)ParentAxis).VisibleRange.Max.ToDouble());
      var min = (int)Math.Log10(((IAxisParams)ParentAxis).VisibleRange.Min.ToDouble());

      ParentAxis.AutoTicks = max == min;
      return base.GetMajorTicks(axis);
    }
  }
}
