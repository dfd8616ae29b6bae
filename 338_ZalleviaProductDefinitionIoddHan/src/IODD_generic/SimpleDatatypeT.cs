/*
 * Base for simple datatypes; its default answers report no single values and no value ranges.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public abstract class SimpleDatatypeT : DatatypeT
	{
		/// <remarks/>
		public SimpleDatatypeT()
		{
		}

		public virtual bool HasSingleValues()
		{
			return false;
		}

		public virtual bool HasValueRanges()
		{
			return false;
		}

		public virtual IEnumerable<SingleValueT> GetSingleValues()
		{
			// Returns an empty sequence rather than null, so callers of a type that does not
			// override this can enumerate without a null check.
			return Enumerable.Empty<SingleValueT>();
		}

		public virtual IEnumerable<ValueRangeT> GetValueRanges()
		{
			return Enumerable.Empty<ValueRangeT>();
		}
	}
}
