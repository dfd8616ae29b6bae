/*
 * Describes one device node with its network interfaces and gives it value equality.
 * Equals(EngtDevice) compares every property and hands the interface list to InterfacesEqual,
 * which treats two null lists as equal and otherwise compares in order through NetworkInterface
 * equality. Since each interface in turn compares its Devices, equality walks the whole subtree
 * below the device. The == and != operators route through object.Equals, which settles null and
 * same-reference cases before calling the overridden Equals.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engt.Contract.EngtTopology
{
    [Serializable]
    [IgnoreType]
    public class EngtDevice : IEquatable<EngtDevice>
    {
        public ushort LogicAddress { get; set; }
        public EngtVersion EngtVersion { get; set; }
        public ReadOnlyCollection<NetworkInterface> Interfaces { get; set; }
        public bool IsEngtGateway { get; set; }

        public string EngpVersion { get; set; }
        public string OrderCode { get; set; }
        public uint ZalleviaPartNumberDevice { get; set; }
        public string ZalleviaProductKey { get; set; }
        public uint BufferSize { get; set; }

        public bool Equals(EngtDevice other)
        {
            // This == resolves to the overloaded operator, which goes through object.Equals; with
            // a null operand that returns false without calling back into this method.
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return LogicAddress == other.LogicAddress
                   && EngtVersion.Equals(other.EngtVersion)
                   && InterfacesEqual(this, other)
                   && IsEngtGateway == other.IsEngtGateway
                   && string.Equals(EngpVersion, other.EngpVersion)
                   && string.Equals(OrderCode, other.OrderCode)
                   && ZalleviaPartNumberDevice == other.ZalleviaPartNumberDevice
                   && string.Equals(ZalleviaProductKey, other.ZalleviaProductKey)
                   && BufferSize == other.BufferSize;
        }

        internal static bool InterfacesEqual(EngtDevice left, EngtDevice right)
        {
            if (left.Interfaces == null && right.Interfaces == null)
            {
                return true;
            }

            if (left.Interfaces == null && right.Interfaces != null)
            {
                return false;
            }

            if (left.Interfaces != null && right.Interfaces == null)
            {
                return false;
            }

            // Both lists are non-null here; order matters, so the same interfaces in a different
            // order compare unequal.
            return left.Interfaces.SequenceEqual(right.Interfaces);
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
            // Requiring the exact type means an instance of a derived type never equals a base
            // EngtDevice through this path.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((EngtDevice)obj);
        }

        public static bool operator ==(EngtDevice left, EngtDevice right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(EngtDevice left, EngtDevice right)
        {
            return !Equals(left, right);
        }
    }
}
