namespace Zallevia.Engp.Contract
{
    using System;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// Represents the ENGP version.
    /// </summary>
    [IgnoreType]
    [Serializable]
    public class EngpVersion : IEquatable<EngpVersion>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngpVersion" /> class.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="major">The major version.</param>
        /// <param name="minor">The minor version.</param>
        public EngpVersion(string format, ushort major, ushort minor)
        {
            this.Format = format;
            this.Major = major;
            this.Minor = minor;
        }

        /// <summary>
        /// Gets the format of the ENGP version.
        /// </summary>
        public string Format { get; }

        /// <summary>
        /// Gets the major ENGP version.
        /// </summary>
        public ushort Major { get; }

        /// <summary>
        /// Gets the minor ENGP version.
        /// </summary>
        public ushort Minor { get; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The result always ends with the terminator, for example format "BIN", major 1, minor
            // 0 give "BIN/1.0\0", so it feeds straight into TryParse.
            return EngpVersionHelper.CreateEngpVersionString(this.Format, this.Major, this.Minor);
        }

        /// <summary>
        /// Converts the string representation of an ENGP version to its <see cref="EngpVersion"/> equivalent.
        /// </summary>
        /// <param name="engpVersionString">String containing the ENGP version to convert.</param>
        /// <param name="engpVersion">Receives the parsed ENGP version.</param>
        /// <returns>True if engpVersion was converted successfully; otherwise, false.</returns>
        public static bool TryParse(string engpVersionString, out EngpVersion engpVersion)
        {
            // Parsing accepts the string with or without the trailing terminator, so both
            // "BIN/1.0" and "BIN/1.0\0" give the same version.
            return EngpVersionHelper.TryParseEngpVersion(engpVersionString, out engpVersion);
        }

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(EngpVersion other)
        {
            // Format compares case-insensitively, so "bin" equals "BIN"; a null other makes the
            // Major comparison false, which stops the chain before other.Minor is read.
            return string.Equals(this.Format, other?.Format, StringComparison.OrdinalIgnoreCase)
                    && this.Major == other?.Major
                    && this.Minor == other.Minor;
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The pattern match rejects other types, so a value that only looks like a version
            // never equals one.
            return obj is EngpVersion other && this.Equals(other);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(EngpVersion left, EngpVersion right)
        {
            // The static object.Equals is used so two null operands compare equal and a null left
            // operand does not throw.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(EngpVersion left, EngpVersion right)
        {
            return !Equals(left, right);
        }
    }
}
