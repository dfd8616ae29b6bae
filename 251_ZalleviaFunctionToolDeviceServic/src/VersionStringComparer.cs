/*
 * Orders strings by the first version number in them when both contain one, and by ordinal text
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class VersionStringComparer : IComparer<string>
    {
        public static readonly VersionStringComparer Default = new VersionStringComparer();

        /// <summary>
        /// Needs two to four dot-separated numbers, so "5" alone does not match and falls back to
        /// text order.
        /// </summary>
        public static readonly Regex VersionPattern = new Regex(@"\d+(\.\d+){1,3}");

        public int Compare(string x, string y)
        {
            // Null sorts before any non-null string, and two nulls are equal.
            if (x == null)
            {
                if (y != null)
                {
                    return -1;
                }
                return 0;
            }

            if (y == null)
            {
                return 1;
            }

            var xMatch = VersionPattern.Match(x);
            var yMatch = VersionPattern.Match(y);

            // Example: "Fw 2.10" vs "Fw 2.9" gives 2.10 > 2.9, while ordinal text would put "2.10"
            // first. If only one side parses, or a part overflows Int32, the whole strings are
            // compared ordinally.
            if (xMatch.Success
                && Version.TryParse(xMatch.Value, out var xVersion)
                && yMatch.Success
                && Version.TryParse(yMatch.Value, out var yVersion))
            {
                return xVersion.CompareTo(yVersion);
            }

            return string.Compare(x, y, StringComparison.Ordinal);
        }
    }
}
