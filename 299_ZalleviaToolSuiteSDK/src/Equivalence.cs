using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 1591 // Missing XML comment
namespace Zallevia.ToolSuite.SDK
{
    public static class Equivalence
    {
        public static bool IsEquivalentTo(object source, object target)
        {
            // primitive comparison
            if (Equals(source, target))
                return true;

            // complex comparison
            var sourceObject = source as IEquivalence;
            if (sourceObject != null)
                return sourceObject.IsEquivalentTo(target);

            // enumerables - if recognized as same or equivalent, then stop
            var sourceEnumerable = source as IEnumerable;
            var targetEnumerable = target as IEnumerable;
            if (sourceEnumerable != null && targetEnumerable != null && !(source is string))
                if (IsEquivalentTo(sourceEnumerable, targetEnumerable))
                    return true;

            return false;
        }

        public static bool IsEquivalentTo(this IEnumerable source, IEnumerable target)
        {
            // object equal
            if (Equals(source, target))
                return true;

            var otherItemsLeft = new List<Object>(target.Cast<object>());
            var otherItemsCount = otherItemsLeft.Count;

            var myItemsMatchedCount = 0;
            foreach (var myItem in source)
            {
                myItemsMatchedCount++;
                if (myItemsMatchedCount > otherItemsCount) // if my item count is higher as other, there are less of the other items to match
                    break;

                // remove the first matching item in other
                foreach (var matchedItem in otherItemsLeft.Where(otherItem => IsEquivalentTo(myItem, otherItem)))
                {
                    otherItemsLeft.Remove(matchedItem);
                    break;
                }
            }

            return (myItemsMatchedCount == otherItemsCount) && (otherItemsLeft.Count == 0);
        }
    }
}
