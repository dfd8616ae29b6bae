using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public class AxisWizardSearch
    {
        /// <summary>
        /// Checks if a noc code containing "%%" contains a given search text.
        /// </summary>
        /// <param name="nocCode">Either complete noc code or at most with exactly one "%" at the beginning</param>
        /// <param name="searchText">The search text to compare the code against</param>
        /// <returns>True if the code can contain the search text.</returns>
        public bool NocCodeContains(string nocCode, string searchText)
        {
            if(searchText is null || nocCode is null)
            {
                return false;
            }
            var pieces = searchText.Split('-');
            // Each piece is checked on its own, so order is ignored here; an empty piece from "--"
            // always counts as found.
            var count = pieces.Count(nocCode.Contains);
            var totalCount = pieces.Length;
            if (count == totalCount)
            {
                return true;
            }
            if (count == totalCount - 1)
            {
                // Only one piece is missing here, so First always finds it; it must be a whole
                // integer (int.TryParse allows a sign and surrounding spaces) to fill the "%%".
                var missing = pieces.First(x => !nocCode.Contains(x));
                // Putting the missing number into "%%" must then yield the whole search text in
                // order, not just each piece separately.
                return int.TryParse(missing, out int _) && nocCode.Replace("%%", missing).Contains(searchText);
            }
            return false;
        }
    }
}
