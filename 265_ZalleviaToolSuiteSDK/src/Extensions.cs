/*
 * Two string helpers: one shortens a Guid to its first characters wrapped in braces, and the other
 * joins a sequence into one line with a separator and a space between items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Zallevia.ToolSuite.SDK
{
    public static class Extensions
    {
        public static string ToShortString(this Guid guid, int digits = 8)
        {
            // The default Guid text is 36 characters long, so a digits value above 36 or below
            // zero makes Substring throw; capacity is digits plus the two braces.
            return new StringBuilder(digits + 2)
                .Append('{')
                .Append(guid.ToString().Substring(0, digits))
                .Append('}')
                .ToString();
        }

        public static string ToCsvString<T>(this IEnumerable<T> source, char separator = ',', Func<T, string> toStringFunc = null)
        {
            if (source == null) return string.Empty;

            var b = new StringBuilder();
            var sourceArray = source.ToArray();

            if (toStringFunc == null) toStringFunc = arg => arg == null ? string.Empty : arg.ToString();

            for (var i = 0; i < sourceArray.Length; i++)
            {
                b.Append(toStringFunc(sourceArray[i]));
                // The separator and space go only between items, never after the last one; for
                // example, 1, 2, 3 with the defaults gives "1, 2, 3".
                if (i < sourceArray.Length - 1) b.Append(separator).Append(" ");
            }
            return b.ToString();

        }
    }
}
