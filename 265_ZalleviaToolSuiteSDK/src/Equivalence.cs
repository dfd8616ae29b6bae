using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Helper class for implementing <see cref="IEquivalence"/> interface.
    /// </summary>
    public static class Equivalence
    {
        /// <summary>
        /// Test for equivalence between two objects.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsEquivalentTo(object source, object target)
        {
            // Check ref equality
            if (object.Equals(source, target))
            {
                return true;
            }

            // Check if source supports IEquivalence
            var o = source as IEquivalence;
            if (o != null)
            {
                // Yes -> use it to test for equivalence
                return o.IsEquivalentTo(target);
            }
            else if (source is System.Collections.IEnumerable && target is System.Collections.IEnumerable && !(source is string))
            {
                return IsEquivalentTo((System.Collections.IEnumerable)source, (System.Collections.IEnumerable)target);
            }
            else
            {
                // No -> not equal if not same ref.
                return false;
            }
        }

        /// <summary>
        /// Test for equivalence between two collections
        /// </summary>
        public static bool IsEquivalentTo(this IEnumerable source, IEnumerable target)
        {
            // Check ref equality
            if (object.Equals(source, target)) return true;
            Debug.Assert(source != null && target != null);

            var targetList = new List<object>(target.Cast<object>());
            var expectedItemCount = targetList.Count;
            var receivedItemCount = 0;

            foreach (var sourceItem in source)
            {
                receivedItemCount++;
                if (receivedItemCount > expectedItemCount) break;
                foreach (var targetItem in targetList
                    .Where(targetItem => IsEquivalentTo(sourceItem, targetItem)))
                {
                    targetList.Remove(targetItem);
                    break;
                }
            }
            return receivedItemCount == expectedItemCount && targetList.Count == 0;
        }
    }
}
