/*
 * Appends the suffix only when the string lacks it under the given comparison, so "IFoo" becomes
 * "IFooGeneratedAdapter" and a string already ending that way is returned unchanged.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable.Helper
{
    internal static class StringExtensions
    {
        public static string EnsureEndsWith(this string target, string endsWithString, StringComparison stringComparison)
        {
            if (target.EndsWith(endsWithString, stringComparison))
            {
                return target;
            }
            return target + endsWithString;
        }
    }
}
