/*
 * Holds a number datatype's permitted values as one mixed list of single values and value ranges,
 * and answers the base class's single-value and range queries by filtering that list by type.
 * Clone gives the copy a list of its own, so adding or removing entries leaves the source
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public abstract class NumberT : SimpleDatatypeT
    {
        protected NumberT()
        {
            Items = new List<AbstractValueT>();
        }

        public List<AbstractValueT> Items { get; set; }

        public override bool HasSingleValues()
        {
            return Items?.OfType<SingleValueT>().Any() == true;
        }

        public override IEnumerable<SingleValueT> GetSingleValues()
        {
            // If Items was set to null, this falls back to the base class result instead of
            // returning null.
            return Items?.OfType<SingleValueT>() ?? base.GetSingleValues();
        }

        public override bool HasValueRanges()
        {
            return Items?.OfType<ValueRangeT>().Any() == true;
        }

        public override IEnumerable<ValueRangeT> GetValueRanges()
        {
            return Items?.OfType<ValueRangeT>() ?? base.GetValueRanges();
        }

        public override object Clone()
        {
            var result = (NumberT) base.Clone();
            // Only the list is copied; the value objects inside it are shared with the original.
            result.Items = result.Items == null ? null : new List<AbstractValueT>(result.Items);
            return result;
        }
    }
}
