/*
 * Turns a wildcard pattern into an unanchored regex; for example, "a*b?" becomes "a.*b..*".
 */
using System.Text.RegularExpressions;

namespace Zallevia.ProductDefinition.Helpers
{
    public static class SearchHelper
    {
        public static string WildcardToRegex(string searchPattern)
        {
            var result = Regex.Escape(searchPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + ".*";
            return result;
        }
    }
}
