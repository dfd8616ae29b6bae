/*
 * Fixed 16-byte command header of the remoting protocol, with accessors for its flag bits and
 * static routines that write it to a BinaryWriter and parse it from a BinaryReader. Write can
 * stamp a ones' complement checksum over the header's eight 16-bit words using IPCheckSum. Read
 * recomputes that sum and throws CommonRemotingFatalException when it does not come to 0xffff. A
 * second Write overload marks the header secure and appends a 4-byte SecurityToken value directly
 * after it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

using Syritia.CommonRemoting.Internal;
using Syritia.CommonRemoting.Security;

namespace Syritia.CommonRemoting
{
    // IMPORTANT
    // This structure must not be changed as it is also 
    // used as protocol.

    [StructLayout(LayoutKind.Explicit)]
    public struct CommandHeader
    {
        /// <summary>
        /// Write and Read handle the fields in offset order, one after another, so the bytes on the
        /// wire follow this layout. The checksum spans all 16 bytes, including the checksum field
        /// itself.
        /// </summary>
        [FieldOffset(0)]
        private byte version;
        [FieldOffset(1)]
        private byte flags;
        /// <summary>
        /// Occupies the two bytes at offsets 2 and 3. It is written as a ushort and read back as an
        /// Int16.
        /// </summary>
        [FieldOffset(2)]
        private CommandType commandType;

        [FieldOffset(4)]
        private short additionalHeaderSize;
        [FieldOffset(6)]
        private short dataLength;

        [FieldOffset(8)]
        private short serviceHandle;
        [FieldOffset(10)]
        private short methodHandle;

        [FieldOffset(12)]
        private short serviceProviderHandle;
        [FieldOffset(14)]
        private short checksum;

        #region Properties

        public byte Version {
            get { return version; }
            set { version = value; }
        }

        public byte Flags {
            get { return flags; }
            set { flags = value; }
        }

        public CommandType CommandType {
            get { return commandType; }
            set { commandType = value; }
        }

        public short AdditionalHeaderSize {
            get { return additionalHeaderSize; }
            set { additionalHeaderSize = value; }
        }

        public short DataLength {
            get { return dataLength; }
            set { dataLength = value; }
        }

        public short ServiceHandle {
            get { return serviceHandle; }
            set { serviceHandle = value; }
        }

        public short MethodHandle {
            get { return methodHandle; }
            set { methodHandle = value; }
        }

        public short ServiceProviderHandle {
            get { return serviceProviderHandle; }
            set { serviceProviderHandle = value; }
        }

        public short Checksum {
            get { return checksum; }
            set { checksum = value; }
        }

        /// <summary>
        /// The flag bits live in flags: 0x80 here, 0x40 for HasDataTagging and 0x08 for IsSecure.
        /// Each clear mask is the complement of its bit, so the other bits survive. Example: flags
        /// 0xC8 with IsSecure set to false becomes 0xC8 &amp; 0xF7 = 0xC0.
        /// </summary>
        public bool HasDatagramming {
            get { return (flags & 0x80) != 0; }
            set { 
                if (value) { flags |= 0x80; } else { flags &= 0x7F; } 
            }
        }

        public bool HasDataTagging {
            get { return (flags & 0x40) != 0; }
            set { 
                if (value) { flags |= 0x40; } else { flags &= 0xBF; } 
            }
        }

        public bool IsSecure {
            get { return (flags & 0x08) != 0; }
            set {
                if (value) { flags |= 0x08; } else { flags &= 0xF7; }
            }
        }

        #endregion

        #region Reader/Writer

        /// <summary>
        /// The header arrives by value, so zeroing and stamping the checksum only change this copy;
        /// the caller's struct keeps its fields. With setChecksum false the checksum goes out as 0,
        /// which Read treats as unchecked.
        /// </summary>
        internal unsafe static void Write(CommandHeader header, BinaryWriter writer, bool setChecksum=true)
        {
            // The checksum field must be 0 while summing so that its old value does not enter the
            // sum.
            header.Checksum = 0;

            if (setChecksum) {
                
                Debug.Assert((sizeof(CommandHeader) % 2) == 0, "Structure size not divisable by two.", 
                    "Please drop in " + header.Version.ToString() + " as new command header " +
                                             "with at least a size of " + sizeof(CommandHeader));

                ushort checksum = IPCheckSum.MakeXSum((ushort*)&header, 8);
                // Storing the complement makes all eight words sum to 0xffff on the receiver.
                // Example: if the other fields sum to 0x1234, 0xEDCB is stored, and 0x1234 +
                // 0xEDCB = 0xFFFF.
                header.Checksum = (short) ~checksum;
            }

            // Nine writes of 1+1+2+2+2+2+2+2+2 bytes give the 16 bytes that Read consumes in the
            // same order.
            writer.Write(header.Version);
            writer.Write(header.Flags);
            writer.Write((ushort) header.CommandType);

            writer.Write(header.AdditionalHeaderSize);
            writer.Write(header.DataLength);
            
            writer.Write(header.ServiceHandle);
            writer.Write(header.MethodHandle);

            writer.Write(header.ServiceProviderHandle);
            writer.Write(header.Checksum);
        }

        internal static void Write(CommandHeader header, BinaryWriter writer, SecurityToken securityToken)
        {
            if (!securityToken.HasValue) {
                Write(header, writer);
                return;
            }

            header.IsSecure = true;
            // This tells the receiver that RemotingHeaderSize bytes follow the 16-byte header.
            // Both fields are set before Write runs, so the checksum covers the secure flag and
            // the size. It does not cover the token written afterwards.
            header.AdditionalHeaderSize = SecurityToken.RemotingHeaderSize;
            Write(header, writer);
            writer.Write(securityToken.GetRemotingHeaderValue());
        }

        internal unsafe static CommandHeader Read(BinaryReader reader)
        {
            CommandHeader header = new CommandHeader();

            header.Version = reader.ReadByte();
            header.Flags = reader.ReadByte();
            header.CommandType = (CommandType) reader.ReadInt16();

            header.AdditionalHeaderSize = reader.ReadInt16();
            header.DataLength = reader.ReadInt16();

            header.ServiceHandle = reader.ReadInt16();
            header.MethodHandle = reader.ReadInt16();

            header.ServiceProviderHandle = reader.ReadInt16();
            header.Checksum = reader.ReadInt16();

            // A stored checksum of 0, as Write produces with setChecksum false, skips
            // verification.
            if (header.Checksum != 0) {

                Debug.Assert((sizeof(CommandHeader) % 2) == 0, "Structure size not divisable by two.", 
                    "Please drop in " + header.Version.ToString() + " as new command header " +
                                             "with at least a size of " + sizeof(CommandHeader));

                // The sum runs over the freshly filled struct, stored checksum included. A
                // correctly stamped header folds to exactly 0xffff, and any other result is
                // reported as a fatal error.
                ushort checksum = IPCheckSum.MakeXSum((ushort*)&header, 8);

                Debug.Assert(checksum == 0xffff, "Checksum for header should be 0xffff.",
                                "Checksum: " + string.Format("0x{0:X}", checksum));

                if ((ushort) 0xffff != checksum) {
                    throw new CommonRemotingFatalException("Invalid Checksum of remoting header.");
                }
            }

            return header;
        }

        #endregion
    }
}
