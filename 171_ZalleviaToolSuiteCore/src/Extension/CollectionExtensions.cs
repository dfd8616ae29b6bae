/*
 * Adds Replace for lists. When the old item is absent it returns false and leaves the list
 * unchanged; otherwise it inserts the new item at the old item's index and then removes the old
 * item.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Extension
{
    public static class CollectionExtensions
    {
        public static bool Replace<T>(this IList<T> collection, T itemToReplace, T itemToInsert)
        {
            var i = collection.IndexOf(itemToReplace);
            if (i < 0)
            {
                return false;
            }

            collection.Insert(i, itemToInsert);
            collection.Remove(itemToReplace);

            return true;
        }
    }
}
