/*
 * Helpers for treating a null sequence as empty and for flattening tree-shaped sequences
 * recursively.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData.Enumerable
{
    internal static class Extensions
    {
        public static IEnumerable<T> Safe<T>(this IEnumerable<T> source)
        {
            return source ?? System.Linq.Enumerable.Empty<T>();
        }

        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, System.Func<T, IEnumerable<T>> getChildren)
        {
            // Descendants come before the source items, so A with child B yields B, then A;
            // getChildren must never return null.
            return
                source.SelectMany(item => getChildren(item).Flatten(getChildren))
                    .Concat(source);
        }
    }
}
