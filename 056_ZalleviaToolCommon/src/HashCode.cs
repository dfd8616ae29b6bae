/*
 * Starts at 13; for each value, multiply by 97 and add its hash, with null counting as 0.
 */
using System.Linq;

namespace Zallevia.Tool.Common
{
    public static class HashCode
    {
        public static int Combine(params object[] values) => values.Aggregate(13, (current, value) => (current * 97) + (value?.GetHashCode() ?? 0));
    }
}
