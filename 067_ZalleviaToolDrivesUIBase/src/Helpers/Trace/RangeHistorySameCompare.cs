/*
 * Treats two chart range histories as equal only when both are non-null and share an ItemId, so
 * two nulls count as different.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class RangeHistorySameCompare : EqualityComparer<ChartRangeHistory>
    {
        public override bool Equals(ChartRangeHistory x, ChartRangeHistory y)
        {
            if (y != null && x != null && x.ItemId == y.ItemId)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode(ChartRangeHistory obj)
        {
            // Every object hashes to -1, so hashed collections fall back to Equals for each
            // lookup.
            return -1;
        }
    }
}
