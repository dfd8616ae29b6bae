using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ToolSuite.SDK
{
    public static class Extensions
    {
        /// <summary>
        /// <para>ToShortString - Produces a string representation of the guid with a maximum of 8 chars</para>
        /// <para>including leading and trailing brackets {}</para>
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static string ToShortString(this Guid guid, int digits = 8)
        {
            return new StringBuilder(digits + 2)
                .Append('{')
                .Append(guid.ToString().Substring(0, digits))
                .Append('}')
                .ToString();
        }

        public static string ToCsvString<T>(this IEnumerable<T> source, char separator = ',', Func<T, string> toStringFunc = null)
        {
            if (source == null)
                return string.Empty;

            var sb = new StringBuilder();
            var itered = source.ToArray();
            if (toStringFunc == null)
                toStringFunc = arg => arg?.ToString() ?? string.Empty;
            for (var i = 0; i < itered.Length; i++)
            {
                sb.Append(toStringFunc(itered[i]));
                if (i < itered.Length - 1)
                    sb.Append(separator).Append(' ');
            }
            return sb.ToString();
        }

        /// <summary>
        /// <para>Safe</para>
        /// Note: Extension methods cannot be used generically for interfaces that are not generic.
        /// For interfaces that have no generic types defined like "System.Collections.IEnumerable"
        /// this means we have to define an types instance of every interface used. Like "object"
        /// in "System.Collections.IEnumerable". 
        /// This again leads to a problem, because the compiler in this case finds two Safe() methods
        /// that could be used, because the this parameter could be a IEnumerable<T> or a IEnumerable
        /// with an object instance - the compiler just does not know which one to use - so the 
        /// IEnumerable<T> Safe() is excluded in this case.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<T> Safe<T>(this IEnumerable<T> source)
        {
            return source ?? System.Linq.Enumerable.Empty<T>();
        }

        public static IEnumerable Safe(this IEnumerable source)
        {
            return source ?? System.Linq.Enumerable.Empty<object>();
        }

        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> getChildren, Predicate<T> depthFilter = null)
        {
            if (source != null)
                foreach (var item in source)
                    if (depthFilter == null || depthFilter(item))
                    {
                        yield return item;
                        foreach (var child in Flatten(getChildren(item), getChildren, depthFilter))
                            yield return child;
                    }
        }

        public static int IndexOf<T>(this IEnumerable<T> items, Func<T, bool> selector)
        {
            var i = 0;
            foreach (var item in items)
            {
                if (selector(item))
                    return i;
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Runs the action with the object; with the null-conditional call it runs only for an object that is there.
        /// </summary>
        public static void Do<T>(this T obj, Action<T> action)
        {
            action(obj);
        }
    }
}
