/*
 * Major and minor version pair with value equality; the default value is 0.0. Equals(EngtVersion)
 * compares both numbers, Equals(object) accepts only a boxed EngtVersion, and both operators
 * delegate to Equals.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Engt.Contract.EngtTopology
{
    [Serializable]
    public struct EngtVersion : IEquatable<EngtVersion>
    {
        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global", Justification = "Need for serialization.")]
        public ushort Major { get; set; }

        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global", Justification = "Need for serialization.")]
        public ushort Minor { get; set; }

        public bool Equals(EngtVersion other)
        {
            return Major == other.Major && Minor == other.Minor;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any other type returns false, even one holding the same numbers; a boxed version 1.2
            // equals new EngtVersion { Major = 1, Minor = 2 }.
            if (obj is EngtVersion)
            {
                EngtVersion version = (EngtVersion)obj;
                return this.Equals(version);
            }
            return false;
        }

        public static bool operator ==(EngtVersion left, EngtVersion right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(EngtVersion left, EngtVersion right)
        {
            return !left.Equals(right);
        }
    }
}
