using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Orders version strings ("1.2.3") by their numbers; strings that are no version are ordered
    /// ordinally, after null and before any version.
    /// </summary>
    public class VersionStringComparer : IComparer<string>
    {
        public static readonly VersionStringComparer Default = new VersionStringComparer();

        public int Compare(string x, string y)
        {
            var xIsVersion = Version.TryParse(x, out var xVersion);
            var yIsVersion = Version.TryParse(y, out var yVersion);
            if (xIsVersion && yIsVersion)
            {
                return xVersion.CompareTo(yVersion);
            }

            if (xIsVersion != yIsVersion)
            {
                return xIsVersion ? 1 : -1;
            }

            return string.CompareOrdinal(x, y);
        }
    }
}
