using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Common.UI.WPF.Helpers
{
    /// <summary>
    /// The filter view models of the product definition viewer (343) call it; the same computation as
    /// Zallevia.Tool.Drives.UIBase.Helpers.LevenshteinDistance (067).
    /// </summary>
    public static class LevenshteinDistance
    {
        public static int Compute(string s, string t)
        {
            // Edit distance with insertion, deletion and substitution each costing one, e.g.
            // "kitten" to "sitting" gives 3.
            int n = s.Length;
            int m = t.Length;
            var d = new int[n + 1, m + 1];

            // Step 1       
            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // Step 2
            for (int i = 0; i <= n; d[i, 0] = i++)
            {
            }

            for (int j = 0; j <= m; d[0, j] = j++)
            {
            }

            // Step 3
            for (int i = 1; i <= n; i++)
            {
                //Step 4
                for (int j = 1; j <= m; j++)
                {
                    // Step 5
                    int cost = t[j - 1] == s[i - 1] ? 0 : 1;

                    // Step 6
                    d[i, j] = Math.Min(
                            Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                            d[i - 1, j - 1] + cost);
                }
            }

            // Step 7
            return d[n, m];
        }

        public static string GetBest(string s, IEnumerable<string> t)
        {
            // With an empty sequence the result is an empty string.
            String returnString = string.Empty;
            int distance = -1;

            foreach (var compareString in t)
            {
                int tmpDistance = Compute(s, compareString);

                // Strict comparison keeps the earliest string on a tie.
                if (distance == -1 || distance > tmpDistance)
                {
                    distance = tmpDistance;
                    returnString = compareString;
                }
            }

            return returnString;
        }

        public static IEnumerable<string> GetBestList(string s, IEnumerable<string> t, int till)
        {
            var returnList = new List<string>();

            foreach (var compareString in t)
            {
                int tmpDistance = Compute(s, compareString);

                // Includes every string within till edits, in input order and unsorted.
                if (till >= tmpDistance)
                {
                    returnList.Add(compareString);
                }
            }

            return returnList;
        }
    }
}
