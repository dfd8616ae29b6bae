/*
 * Immutable sequence of ushort logic addresses ordered root first, with value equality, hashing
 * and a text form. The constructor copies its input into a read-only list, so later changes to the
 * source sequence do not show in Value. ToString writes each address as 0x plus four uppercase hex
 * digits, joined by commas, and TryParse reads that form back, so a path round-trips through text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engt.Contract
{
    /// <summary>
    /// Defines the complete path of a device within an EtherNET/T network,
    /// that is its hierarchical position by its device logical addresses.
    /// </summary>
    [Serializable]
    [IgnoreType]
    public class LogicAddressPath : IEquatable<LogicAddressPath>
    {
        public LogicAddressPath()
            : this(Enumerable.Empty<ushort>())
        {
        }

        public LogicAddressPath(IEnumerable<ushort> logicAddressPath)
        {
            // Null is rejected; an empty sequence is allowed and gives an empty path, as the
            // parameterless constructor does.
            if (logicAddressPath == null)
            {
                throw new ArgumentNullException(nameof(logicAddressPath));
            }

            Value = new ReadOnlyCollection<ushort>(logicAddressPath.ToList());
        }

        /// <summary>
        /// Path of logic device address. Where the root device is the first item of the path
        /// and the leafs the last in the collection.
        /// </summary>
        public ReadOnlyCollection<ushort> Value { get; }

        public bool Equals(LogicAddressPath other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Value.SequenceEqual(other.Value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((LogicAddressPath)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 0;
                foreach (ushort address in Value)
                {
                    // Order-sensitive mix: for [1, 2] the hash goes 0, then 1, then (1*397)^2 =
                    // 399; an empty path hashes to 0, and unchecked lets the multiply wrap.
                    hash = (hash * 397) ^ address.GetHashCode();
                }

                return hash;
            }
        }

        public static bool operator ==(LogicAddressPath left, LogicAddressPath right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LogicAddressPath left, LogicAddressPath right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            // For [1, 0x2A] this yields 0x0001,0x002A; an empty path yields an empty string.
            return string.Join(",", Value.Select(v => $"0x{v:X4}"));
        }

        public static bool TryParse(string logicAddressPathString, out LogicAddressPath logicAddressPath)
        {
            // The out value starts as an empty path, which is what callers get on every false
            // return.
            logicAddressPath = new LogicAddressPath();
            // Null, empty or whitespace-only input succeeds with that empty path, matching what
            // ToString gives for an empty path.
            if (string.IsNullOrWhiteSpace(logicAddressPathString))
            {
                return true;
            }

            string[] components = logicAddressPathString.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Empty entries are dropped, so 0x1,,0x2 parses, while a string of only commas has no
            // components and fails. Entries are not trimmed, so a space after a comma, or an
            // uppercase 0X, fails the prefix check.
            if (!components.Any() || components.Any(x => !x.StartsWith("0x")))
            {
                return false;
            }

            // Each component is read as hex after its prefix; bad hex digits or values above 0xFFFF
            // make TryParse return false.
            var addresses = new List<ushort>();
            foreach (string component in components)
            {
                ushort address;
                // A bare 0x leaves an empty digit string, which fails here.
                if (!ushort.TryParse(component.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out address))
                {
                    return false;
                }
                addresses.Add(address);
            }

            logicAddressPath = new LogicAddressPath(addresses);
            return true;
        }
    }
}
