using System;

namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
    /// <summary>
    /// Id and type of a device description, the key of one device over all its versions.
    /// </summary>
    internal struct DeviceIdAndType : IEquatable<DeviceIdAndType>
    {
        public DeviceIdAndType(string id, int type)
        {
            Id = id;
            Type = type;
        }

        public string Id { get; private set; }

        public int Type { get; private set; }

        public bool Equals(DeviceIdAndType other)
        {
            return Type == other.Type && string.Equals(Id, other.Id, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return obj is DeviceIdAndType && Equals((DeviceIdAndType)obj);
        }

        public override int GetHashCode()
        {
            return (Id == null ? 0 : StringComparer.Ordinal.GetHashCode(Id)) ^ Type;
        }
    }
}
