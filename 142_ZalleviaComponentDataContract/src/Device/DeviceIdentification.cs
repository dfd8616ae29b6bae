/*
 * Identifies a device by type, id and version, and is stored and serialized as one string joined
 * by semicolons. Parse and the serialization constructor split that string the same way. The
 * properties map null fields to the empty string, so a default instance, Empty and Parse(null) all
 * compare equal and report IsEmpty.
 */
using System;
using System.Runtime.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.Device
{
    [Serializable]
    public struct DeviceIdentification : ISerializable
    {
        public static DeviceIdentification Parse(string deviceIdentification)
        {
            if (deviceIdentification == null)
            {
                return new DeviceIdentification();
            }
            // Missing parts become empty and parts after the third are ignored: "T;1" gives type
            // T, id 1 and an empty version, and "T;1;2;x" drops x.
            var parts = deviceIdentification.Split(';');
            var type = parts.Length > 0 ? parts[0] : string.Empty;
            var id = parts.Length > 1 ? parts[1] : string.Empty;
            var version = parts.Length > 2 ? parts[2] : string.Empty;
            return new DeviceIdentification(type, id, version);
        }

        public DeviceIdentification(string type, string id, string version)
        {
            _type = type;
            _id = id;
            _version = version;
        }

        /// <summary>
        /// Splits the "DevId" string exactly as Parse does.
        /// </summary>
        private DeviceIdentification(SerializationInfo info, StreamingContext context)
        {
            var parts = ((string) info.GetValue(SerializationPropertyName, typeof(string))).Split(';');
            _type = parts.Length > 0 ? parts[0] : string.Empty;
            _id = parts.Length > 1 ? parts[1] : string.Empty;
            _version = parts.Length > 2 ? parts[2] : string.Empty;
        }

        public string Type => _type ?? string.Empty;
        public string Id => _id ?? string.Empty;
        public string Version => _version ?? string.Empty;

        /// <summary>
        /// Reads the properties, which map null to empty, so null and empty fields count the same.
        /// </summary>
        public bool IsEmpty => Type == string.Empty && Id == string.Empty && Version == string.Empty;

        public override bool Equals(object obj)
        {
            if (obj is DeviceIdentification other)
            {
                return other.Type == Type && other.Id == Id && other.Version == Version;
            }

            return false;
        }

        /// <summary>
        /// With ignoreVersion set to true, "T;1;2" and "T;1;3" are equal.
        /// </summary>
        public bool Equals(DeviceIdentification other, bool ignoreVersion)
        {
            return other.Type == Type && other.Id == Id && (ignoreVersion || (other.Version == Version));
        }

        public override int GetHashCode()
        {
            // XOR of the three property hashes; it agrees with Equals because both use the
            // properties that map null to empty.
            return Type.GetHashCode() ^ Id.GetHashCode() ^ Version.GetHashCode();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(SerializationPropertyName, ToString());
        }

        /// <summary>
        /// Always writes two semicolons, so Empty prints ";;" and parses back to Empty.
        /// </summary>
        public override string ToString()
        {
            return Type + ";" + Id + ";" + Version;
        }

        public static bool operator ==(DeviceIdentification obj1, DeviceIdentification obj2)
        {
            // object.Equals boxes both values and calls the Equals override, so these operators
            // always compare the version too.
            return object.Equals(obj1, obj2);
        }

        public static bool operator !=(DeviceIdentification obj1, DeviceIdentification obj2)
        {
            return !object.Equals(obj1, obj2);
        }

        private readonly string _type;
        private readonly string _id;
        private readonly string _version;
        /// <summary>
        /// Built from explicit empty strings, yet it equals default(DeviceIdentification) because
        /// the properties map null to empty.
        /// </summary>
        public static DeviceIdentification Empty = new DeviceIdentification(string.Empty, string.Empty, string.Empty);


        private const string SerializationPropertyName = "DevId";
    }
}
