using System;
using System.Text.RegularExpressions;

namespace Zallevia.Engp.Parser.Interface
{
    /// <summary>
    /// A class that encapsulates the EnGP version as a combination of format, major and minor.
    /// </summary>
    [Serializable]
    public class EngpVersion : IEquatable<EngpVersion>
    {
        /// <summary>
        /// Create new EnGP Version data.
        /// </summary>
        /// <param name="format">The format (e.g. "MODBUS" or "CANOpen")</param>
        /// <param name="major">Major version</param>
        /// <param name="minor">Minor version</param>
        public EngpVersion(string format, ushort major, ushort minor)
        {
            Format = format;
            Major = major;
            Minor = minor;
        }

        /// <summary>
        /// The format, e.g. "MODBUS" or "CANopen"
        /// </summary>
        public string Format { get; }

        /// <summary>
        /// The major version
        /// </summary>
        public ushort Major { get; }

        /// <summary>
        /// The minor version
        /// </summary>
        public ushort Minor { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            return CreateEngpHeaderVersionString(Format, Major, Minor);
        }

        /// <summary>
        /// Helper method to create an (ASCII-null-terminated) EnGP version string that can be put
        /// into the HeaderVersion field of the EnGP header itself.
        /// </summary>
        /// <param name="format">Format to use for the header version</param>
        /// <param name="major">Major to use for the header version</param>
        /// <param name="minor">Minor to use for the header version</param>
        /// <returns>The EnGP version string, e.g. Engp/1.1, Modbus/1.2 or CANopen/1.3.</returns>
        public static string CreateEngpHeaderVersionString(string format, ushort major, ushort minor)
        {
            return String.Format("{0}/{1}.{2}\0", format, major, minor);
        }

        /// <summary>
        /// Regex for matching an EnGP version header string with format, major and minor fields.
        /// </summary>
        private static readonly Regex VersionFieldRegex =
            new Regex(@"^([a-zA-Z]+)/(\d{1})\.(\d{1})(\0)?$", RegexOptions.Compiled);

        /// <summary>
        /// Create new EngpVersion from the given string.
        /// </summary>
        /// <param name="engpVersionString">The string to parse (usually from version field of the EnGP header)</param>
        /// <param name="engpVersion">The EngpVersion data</param>
        /// <returns>True if parsing the string was successful, false otherwise.</returns>
        public static bool TryParse(string engpVersionString, out EngpVersion engpVersion)
        {
            engpVersion = null;
            var match = VersionFieldRegex.Match(engpVersionString);
            if (!match.Success) {
                return false;
            }

            engpVersion = new EngpVersion(
                match.Groups[1].Value,
                ushort.Parse(match.Groups[2].Value),
                ushort.Parse(match.Groups[3].Value)
            );
            return true;
        }

        /// <inheritdoc />
        public bool Equals(EngpVersion other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Format == other.Format && Major == other.Major && Minor == other.Minor;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is EngpVersion other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Format != null ? Format.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Major.GetHashCode();
                hashCode = (hashCode * 397) ^ Minor.GetHashCode();
                return hashCode;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(EngpVersion left, EngpVersion right)
        {
            return Equals(left, right);
        }

        /// <inheritdoc />
        public static bool operator !=(EngpVersion left, EngpVersion right)
        {
            return !Equals(left, right);
        }
    }
}
