/*
 * One interface of a device, with an id, technical address, logic address, technology kind and a
 * list of devices. Equals compares InterfaceId, TechAddress, TechnologyType and Devices.
 * DevicesEqual accepts two null lists and otherwise compares the devices in order through
 * EngtDevice equality, so equality recurses down the device tree in turn with
 * EngtDevice.InterfacesEqual.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engt.Contract.EngtTopology
{
    [Serializable]
    [IgnoreType]
    public class NetworkInterface : IEquatable<NetworkInterface>
    {
        public ushort InterfaceId { get; set; }
        public string TechAddress { get; set; }
        public ushort LogicAddress { get; set; }
        public TechnologyType TechnologyType { get; set; }
        public ReadOnlyCollection<EngtDevice> Devices { get; set; }

        public bool Equals(NetworkInterface other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // LogicAddress is not compared, so two interfaces that differ only in it are equal.
            return InterfaceId == other.InterfaceId
                   && string.Equals(TechAddress, other.TechAddress)
                   && TechnologyType == other.TechnologyType
                   && DevicesEqual(this, other);
        }

        internal static bool DevicesEqual(NetworkInterface left, NetworkInterface right)
        {
            if (left.Devices == null && right.Devices == null)
            {
                return true;
            }

            if (left.Devices == null && right.Devices != null)
            {
                return false;
            }

            if (left.Devices != null && right.Devices == null)
            {
                return false;
            }

            return left.Devices.SequenceEqual(right.Devices);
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
            // Requiring the exact type means a derived-type instance never equals a base
            // NetworkInterface here.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((NetworkInterface)obj);
        }

        /// <summary>
        /// Routes through object.Equals, so null == null is true and null against an instance is
        /// false.
        /// </summary>
        public static bool operator ==(NetworkInterface left, NetworkInterface right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(NetworkInterface left, NetworkInterface right)
        {
            return !Equals(left, right);
        }
    }
}
