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
        /// Major and minor are decimal numbers of one or more digits each, matching what
        /// ToString can produce; the format must be letters only.
        /// </summary>
        private static readonly Regex VersionFieldRegex = new Regex(
            @"^([a-zA-Z]+)/(\d{1,5})\.(\d{1,5})(\0)?$",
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
            ushort major;
            ushort minor;
            if (!match.Success
                || !ushort.TryParse(match.Groups[2].Value, out major)
                || !ushort.TryParse(match.Groups[3].Value, out minor))
            {
                return false;
            }

            engpVersion = new EngpVersion(
                match.Groups[1].Value,
                major,
                minor);

            return true;
        }
    }
}
