/*
 * Helpers that turn null sequences into empty ones and flatten trees.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData.Extensions
{
    internal static class EnumerableExtensions
    {
        public static IEnumerable<T> Safe<T>(this IEnumerable<T> source)
        {
            return source ?? System.Linq.Enumerable.Empty<T>();
        }

        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> getChildren)
        {
            // All descendants come before the source items: A with child B gives B, A. getChildren
            // must not return null.
            return source.SelectMany(item => Flatten(getChildren(item), getChildren)).Concat(source);
        }
    }
}
