/*
 * Replaces only the first match found with the given comparison: a null target gives null, no
 * match returns the target unchanged, so ReplaceFirst("a-b-c", "-", "+", Ordinal) gives "a+b-c".
 */
namespace Zallevia.SuiteFundamentals.Application
{
    using System;
    using System.Collections.Generic;

    internal static class StringExtensions
    {
        internal static string ReplaceFirst(this string target, string oldString, string newString, StringComparison stringComparison)
        {
            if (target == null)
            {
                return null;
            }

            int position = target.IndexOf(oldString, stringComparison);

            if (position < 0)
            {
                return target;
            }

            target = target.Remove(position, oldString.Length);
            return target.Insert(position, newString);
        }
    }
}
