using System.Text.RegularExpressions;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public static class VariantDefinitionExtensions
    {
        /// <summary>
        /// The greedy group takes everything before a trailing "OE"; "ABCOE" gives "ABC", and "OE"
        /// alone matches with an empty group.
        /// </summary>
        public static readonly Regex OeVariantRegex = new Regex(@"(^.*)OE$", RegexOptions.Compiled);

        /// <param name="variant">The variant.</param>
        /// <param name="nonOeVariant">The non oe variant.</param>
        /// <returns>true if the variant is an OE variant, false otherwise</returns>
        public static bool IsOEVariant(string variant, out string nonOeVariant)
        {
            nonOeVariant = null;

            var match = OeVariantRegex.Match(variant);
            if (match.Success)
            {
                // The base code is trimmed, so "ABC OE" gives "ABC".
                nonOeVariant = match.Groups[1].Value.Trim();
            }

            return match.Success;
        }
    }
}
