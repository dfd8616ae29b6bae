/*
 * Adds null-tolerant enumeration and depth-first flattening of item trees.
 */
namespace Zallevia.ComponentData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Enumerable extension.
    /// </summary>
    internal static class EnumerableExtensions
    {
        public static IEnumerable<T> Safe<T>(this IEnumerable<T> source)
        {
            return source ?? new T[0];
        }

        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> getChildren)
        {
            // Descendants come before their ancestors: A with child B, whose child is C, flattens
            // to C, B, A.
            return source.SelectMany(item => getChildren(item).Flatten(getChildren)).Concat(source);
        }
    }
}
