using System;
using System.Net;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Network configuration data. Returned with a ReadRequest to the Sys MGmt VarAddress
    /// </summary>
    [Serializable]
    public class NetworkInfo : DataObject
    {
        private byte[] _mac;

        /// <summary>
        /// MAC address, e.g. 00:11:23:45:67:89 (must be provided by 6 bytes)
        /// </summary>
        public byte[] Mac
        {
            // An unset MAC reads as six zero bytes, so WriteTo always emits exactly 6 bytes.
            get => _mac ?? new byte[6];
            set
            {
                // The setter enforces exactly 6 bytes; a null or wrong-length array throws and
                // leaves the old value in place.
                if (value == null || value.Length != 6)
                {
                    throw new InvalidOperationException("Invalid MAC address specified.");
                }
                _mac = value;
            }
        }

        /// <summary>
        /// Active network address (IPv4).
        /// </summary>
        public IPAddress Address { get; set; }

        /// <summary>
        /// Current network mask (255.255.x.x)
        /// </summary>
        public IPAddress NetworkMask { get; set; }

        public IPAddressMode AddressMode { get; set; }

        /// <summary>
        /// Profinet name of station e.g. 'EasyPortUSB'.
        /// </summary>
        public PString StationName { get; } = new PString(maxLength: 241);

        public override void WriteTo(SmiBinaryWriter writer)
        {
            writer.Write(Mac);
            // Address and NetworkMask must be set before writing; each is expected to give 4 bytes
            // to match the 4-byte reads in ReadFrom.
            writer.Write(Address.GetAddressBytes());
            writer.Write(NetworkMask.GetAddressBytes());
            writer.Write((byte)AddressMode);
            StationName.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            // Layout: 6 MAC bytes, 4 address bytes, 4 mask bytes, a mode byte, then the
            // length-prefixed station name.
            Mac = reader.ReadBytes(6);
            Address = new IPAddress(reader.ReadBytes(4));
            NetworkMask = new IPAddress(reader.ReadBytes(4));
            AddressMode = (IPAddressMode)reader.ReadByte();
            StationName.ReadFrom(reader);
        }
    }
}
