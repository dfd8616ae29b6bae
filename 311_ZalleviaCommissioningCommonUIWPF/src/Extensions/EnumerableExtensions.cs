using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.Common.UI.WPF.Extensions
{
    // The trace views read view model lists that may be null and drop the axes of removed channels.

    public static class EnumerableExtensions
    {
        /// <summary>
        /// The sequence, or an empty one for null.
        /// </summary>
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source) => source ?? Enumerable.Empty<T>();

        /// <summary>
        /// Removes every item that matches the condition.
        /// </summary>
        public static void RemoveWhere<T>(this ICollection<T> collection, Func<T, bool> condition)
        {
            foreach (var item in collection.Where(condition).ToList())
            {
                collection.Remove(item);
            }
        }
    }
}
