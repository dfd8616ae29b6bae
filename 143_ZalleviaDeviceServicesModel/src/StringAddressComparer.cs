/*
 * Orders strings holding comma-separated address parts, comparing them part by part. A part pair
 * is compared as IP addresses when both parse, otherwise as unsigned integers when both parse,
 * otherwise as invariant-culture text. The first unequal pair decides the result. Null sorts
 * before any string, and a list that runs out first sorts first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using Zallevia.ToolSuite.SDK;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.DeviceServices.Model
{
    public class StringAddressComparer : IComparer<string>
    {
        /// <summary>
        /// The comparer holds no state, so this one shared instance serves all callers.
        /// </summary>
        public static StringAddressComparer Default { get; } = new StringAddressComparer();

        public int Compare(string x, string y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            var xParts = x.RemoveWhitespace().Split(',');
            var yParts = y.RemoveWhitespace().Split(',');
            var length = Math.Max(xParts.Length, yParts.Length);

            for (var j = 0; j < length; j++)
            {
                var xPart = j < xParts.Length
                            ? xParts[j]
                            : null;
                var yPart = j < yParts.Length
                            ? yParts[j]
                            : null;

                if (xPart == null)
                {
                    return -1;
                }

                if (yPart == null)
                {
                    return 1;
                }

                // Both parts must parse; if only one is an address, the pair falls through to the
                // numeric or text tests.
                if (IPAddress.TryParse(xPart, out var ipX) && IPAddress.TryParse(yPart, out var ipY))
                {
                    var comparisonResult = IPAddressComparer.Default.Compare(ipX, ipY);

                    if (comparisonResult != 0)
                    {
                        return comparisonResult;
                    }
                }
                else if (uint.TryParse(xPart, out var numberX) && uint.TryParse(yPart, out var numberY))
                {
                    // Compared by value, not as text, when both parts are unsigned integers.
                    if (numberX != numberY)
                    {
                        return numberX < numberY
                               ? -1
                               : 1;
                    }
                }
                else
                {
                    var comparisonResult = StringComparer.InvariantCulture.Compare(xPart, yPart);

                    if (comparisonResult != 0)
                    {
                        return comparisonResult;
                    }
                }
            }

            return 0;
        }
    }
}
