/*
 * Orders versioned items by the first dotted number found in their Version strings, placing null
 * items first.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public class VersionedItemComparer : IComparer<IVersionedItem>
    {
        public static readonly VersionedItemComparer Default = new VersionedItemComparer();
        private static readonly Regex VersionPattern = new Regex(@"\d+(\.\d+){1,3}", RegexOptions.None, System.TimeSpan.FromMilliseconds(300));

        public int Compare(IVersionedItem x, IVersionedItem y)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;

                return -1;
            }

            if (y == null)
                return 1;  

            var opMatch = VersionPattern.Match(x.Version ?? string.Empty);
            var dbMatch = VersionPattern.Match(y.Version ?? string.Empty);
            System.Version firstVersion, secondVersion;

            // "v1.10" against "v1.9" compares Version 1.10 with 1.9 and returns a positive value,
            // whereas ordinal comparison would put "1.10" first. If either side has no match or a
            // part overflows int, the full strings are compared ordinally.
            if (opMatch.Success && System.Version.TryParse(opMatch.Value, out firstVersion)
                && dbMatch.Success && System.Version.TryParse(dbMatch.Value, out secondVersion))
            {
                return firstVersion.CompareTo(secondVersion);
            }
            return string.Compare(x.Version, y.Version, System.StringComparison.Ordinal);
        }
    }
}
