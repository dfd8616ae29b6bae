/*
 * Extension helpers for collections: conditional removal, conversion to a HashSet, and insertion
 * into a list kept ordered by a caller-supplied comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.SDK.Collections
{
    public static class CollectionExtensions
    {
        public static int Remove<T>(this ICollection<T> coll, Func<T, bool> condition)
        {
            // Matches are copied out first because removing from coll while Where still enumerates
            // it would invalidate the enumerator; the count returned is the number of matching
            // elements.
            var itemsToRemove = coll.Where(condition).ToList();

            foreach (T itemToRemove in itemsToRemove)
            {
                coll.Remove(itemToRemove);
            }

            return itemsToRemove.Count;
        }

        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> enumerable)
        {
            // An existing HashSet is returned as the same instance, keeping its comparer, so
            // changing the result changes the input; anything else is copied into a new set with
            // the default comparer.
            if (enumerable is HashSet<T>)
                return (HashSet<T>) enumerable;

            var set = new HashSet<T>();
            
            foreach (var item in enumerable)
                set.Add(item);

            return set;
        }

        /// <summary>
        /// compare(x) says where item goes relative to element x: negative means before x, zero or
        /// positive after it, and the list must already give positives, then zeros, then negatives.
        /// The default returns 0 and so always appends. Example with compare(x) = sign(4 - x) on
        /// [1,3,5]: compare(5) &lt; 0, compare(1) &gt; 0, the search moves iMin to 1 then 2, and 4
        /// is inserted at index 2.
        /// </summary>
        public static void BinaryInsert<TItem>(this IList<TItem> list, TItem item, Func<TItem, int> compare = null)
        {
            if (compare == null)
                compare = x => 0;

            if (list.Count == 0)
                list.Add(item);
            else
            {
                var iMin = 0;
                var iMax = list.Count - 1;
                var result = compare(list[iMax]);

                if (result >= 0)
                    list.Add(item);
                else
                {
                    result = compare(list[iMin]);

                    if (result < 0)
                        list.Insert(iMin, item);
                    else if (result == 0)
                    {
                        // Item ties with the first element and goes after the run of equal
                        // elements; the scan stops before the end because the last element
                        // compared negative.
                        while (compare(list[++iMin]) == 0)
                        {
                        }

                        list.Insert(iMin, item);
                    }
                    else
                    {
                        while (true)
                        {
                            var i = (iMin + iMax)/2;

                            result = compare(list[i]);

                            if (result < 0)
                            {
                                if (iMin == iMax)
                                {
                                    list.Insert(i, item);
                                    break;
                                }
                                iMax = iMax == i ? iMin : i;
                            }
                            else if (result > 0)
                            {
                                if (iMin == iMax)
                                {
                                    list.Insert(i + 1, item);
                                    break;
                                }
                                // When the midpoint equals iMin the range is two wide, so iMin
                                // jumps to iMax and the next pass tests iMax alone and ends.
                                iMin = iMin == i ? iMax : i;
                            }
                            else
                            {
                                while (compare(list[++i]) == 0)
                                {
                                }

                                list.Insert(i, item);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
