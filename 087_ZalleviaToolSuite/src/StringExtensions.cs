/*
 * Replaces only the first match of a substring under a chosen comparison; a null target stays null
 * and an unmatched target comes back unchanged.
 */
using System;

namespace Zallevia.ToolSuite
{
    internal static class StringExtensions
    {
        internal static string ReplaceFirst(this string target, string oldString, string newString, StringComparison stringComparison)
        {
            if (target == null) return null;

            int indexOfFirstOccurrence = target.IndexOf(oldString, stringComparison);
            if (indexOfFirstOccurrence < 0)
            {
                return target;
            }

            // The text is removed and the replacement inserted at the same index; e.g. "%TMP%\a"
            // matched against "%tmp%" ignoring case gives newString + "\a".
            target = target.Remove(indexOfFirstOccurrence, oldString.Length);
            return target.Insert(indexOfFirstOccurrence, newString);
        }
    }
}
