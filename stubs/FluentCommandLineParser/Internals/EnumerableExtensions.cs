// Stand-in for FluentCommandLineParser's Fclp.Internals.Extensions helpers (the package is not served): ForEach over a sequence.
using System;
using System.Collections.Generic;

namespace Fclp.Internals.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }
    }
}
