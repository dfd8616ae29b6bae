using System;
using System.Linq;

namespace Zallevia.Commissioning.Common
{
    public static class HashCode
    {
        /// <summary>
        /// Combines the hash codes of multiple objects by considering the prime numbers 13 and 97.
        /// </summary>
        /// <param name="values">Collection of objects for which the hash codes should be combined.</param>
        /// <returns> For example, for the input objects o1, o2 and o3, the hash code will be calculated
        ///  by (((13 * 97 + o1.GetHashCode()) * 97 + o2.GetHashCode()) * 97 + o3.GetHashCode()). Also the
        ///  o1, o2 or o3 can be null</returns>
        public static int Combine(params object[] values)
        {
            return values.Aggregate(13, (current, value) => (current * 97) + (value?.GetHashCode() ?? 0));
        }
    }
}
