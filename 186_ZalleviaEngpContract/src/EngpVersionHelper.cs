namespace Zallevia.Engp.Contract
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    ///     Provides helper methods for type <see cref="EngpVersion" />.
    /// </summary>
    public static class EngpVersionHelper
    {
        private const string EngpVersionFormatSeparator = "/";

        /// <summary>
        /// Major and minor are exactly one digit each, so "BIN/10.0" fails to parse although
        /// ToString can produce it for major 10; the format must be letters only.
        /// </summary>
        private static readonly Regex VersionFieldRegex = new Regex(
            @"^([a-zA-Z]+)/(\d{1})\.(\d{1})(\0)?$",
            RegexOptions.Compiled);

        /// <summary>
        /// Creates the ENGP version string.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="major">The major version.</param>
        /// <param name="minor">The minor version.</param>
        /// <returns>
        /// Version string.
        /// </returns>
        public static string CreateEngpVersionString(string format, ushort major, ushort minor)
        {
            // The string is always terminated here, unlike the format identifiers, because the
            // version is sent as a null-terminated field.
            return $"{format}{EngpVersionFormatSeparator}{major}.{minor}{EngpStringHelper.StringTerminationChar}";
        }

        /// <summary>
        /// Converts the string representation of an ENGP version to its <see cref="EngpVersion" /> equivalent.
        /// </summary>
        /// <param name="engpVersionString">String containing the ENGP version to convert.</param>
        /// <param name="engpVersion">Receives the parsed ENGP version.</param>
        /// <returns>True if engpVersion was converted successfully; otherwise, false.</returns>
        public static bool TryParseEngpVersion(string engpVersionString, out EngpVersion engpVersion)
        {
            engpVersion = null;
            // A null input makes Match throw rather than return false.
            var match = VersionFieldRegex.Match(engpVersionString);
            if (!match.Success)
            {
                return false;
            }

            engpVersion = new EngpVersion(
                match.Groups[1].Value,
                ushort.Parse(match.Groups[2].Value),
                ushort.Parse(match.Groups[3].Value));

            return true;
        }
    }
}
