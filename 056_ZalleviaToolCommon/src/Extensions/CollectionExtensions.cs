/*
 * Extends any ICollection with an in-place RemoveAll that deletes each element matching the
 * predicate, and does nothing when either argument is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Common.Extensions
{
    public static class CollectionExtensions
    {
        public static void RemoveAll<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            if (collection == null || predicate == null)
                return;

            for (int i = 0; i < collection.Count; i++)
            {
                var element = collection.ElementAt(i);
                if (!predicate.Invoke(element))
                    continue;

                collection.Remove(element);
                // Step back so the element now at index i after the removal is checked rather than
                // skipped.
                i--;
            }
        }
    }
}
