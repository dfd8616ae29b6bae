/*
 * Orders versioned items by VersionDate and, when dates are equal, by a version number parsed from
 * the version string. Parsing tries a dotted number first, then a G-tagged or trailing digit run,
 * and normalises both to major, minor and build; strings that do not parse are compared ordinally
 * as text. Null items sort before all others.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public class DateItemComparer : System.Collections.Generic.IComparer<IVersionedItem>
    {
        public static readonly DateItemComparer Default = new DateItemComparer();
        /// <summary>
        /// Matches two to four dot-separated digit runs; a match running longer than 300 ms throws
        /// RegexMatchTimeoutException.
        /// </summary>
        private static readonly Regex VersionPattern = new Regex(
            @"\d+(\.\d+){1,3}",
            RegexOptions.None,
            TimeSpan.FromMilliseconds(300));
        /// <summary>
        /// Two or more digits after a "G" tag, or trailing two or more digits with no digits before
        /// them, e.g. a prefixed build number.
        /// </summary>
        private static readonly Regex NumericOnlyPattern = new Regex(@"G(\d{2,})(?!\d)|^\D*(\d{2,})$", RegexOptions.Compiled);

        /// <inheritdoc />
        public int Compare(IVersionedItem x, IVersionedItem y)
        {
            if (x == null || y == null)
            {
                // Null sorts first: x present and y null gives 1, the reverse gives -1.
                if (x == null && y == null) { return 0; }
                return x != null ? 1 : -1;
            }

            int dateComparison = x.VersionDate.CompareTo(y.VersionDate);
            if (dateComparison != 0)
            {
                return dateComparison;
            }

            return CompareVersions(x.Version, y.Version);
        }

        private int CompareVersions(string xVersionStr, string yVersionStr)
        {
            int[] xVersion = NormalizeFirmwareVersion(xVersionStr);
            int[] yVersion = NormalizeFirmwareVersion(yVersionStr);

            // Only the first three parts are compared numerically, so "V3.0.10" sorts after
            // "V3.0.9" although ordinal text order puts it before. If either side fails to parse,
            // the raw strings are compared ordinally.
            if (xVersion != null && yVersion != null)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (xVersion[i] != yVersion[i])
                    {
                        return xVersion[i].CompareTo(yVersion[i]);
                    }
                }
                return 0;
            }

            return string.Compare(xVersionStr, yVersionStr, StringComparison.Ordinal);
        }

        private static int[] NormalizeFirmwareVersion(string versionString)
        {
            if (string.IsNullOrWhiteSpace(versionString))
            {
                return null;
            }

            versionString = versionString.Trim();

            // "V" attached: FO0005_60_V3.0.7_0.rzp  or  V4.0.1
            var versionMatch = VersionPattern.Match(versionString);
            // Version.TryParse rejects parts that overflow int, in which case the digit-run
            // pattern is tried next.
            if (versionMatch.Success && Version.TryParse(versionMatch.Value, out Version v))
            {
                return NormalizeToThreeParts(v);
            }

            // "G" attached: G11   (no dot), e.g. FO0005_60_G11_0.rzp  or  G14
            // Take the whole number and strip the last digit as revision:
            //    G11 -> "1" + "." + "1" = 1.1.0
            //    G14 -> "1" + "." + "4" = 1.4.0
            var numMatch = NumericOnlyPattern.Match(versionString);
            if (numMatch.Success)
            {
                // Group 1 holds the digits after a G, group 2 the trailing run; e.g. "Build42"
                // matches group 2 and yields [4, 2, 0].
                string digits = numMatch.Groups[1].Success ? numMatch.Groups[1].Value : numMatch.Groups[2].Value;
                if (digits.Length >= 2 && !digits.Contains('.'))
                {
                    // Everything but the last digit is the major number; if it overflows int the
                    // string counts as unparseable.
                    if (!int.TryParse(digits.Substring(0, digits.Length - 1), out int major))
                    {
                        return null;
                    }
                    int revision = int.Parse(digits.Substring(digits.Length - 1));
                    return new[] { major, revision, 0 };
                }
            }

            return null;
        }

        /// <summary>
        /// Version.Build is -1 when absent, so "4.1" becomes [4, 1, 0].
        /// </summary>
        private static int[] NormalizeToThreeParts(Version version)
        {
            // [major, minor, build]
            return new[] { version.Major, version.Minor, version.Build >= 0 ? version.Build : 0 };
        }
    }

}
