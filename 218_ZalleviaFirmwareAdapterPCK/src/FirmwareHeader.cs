using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// The 64-byte head of a .pck firmware package (little endian): file identifier "FWPCK"
    /// (8 bytes, NUL padded), major and minor version, number of file blocks, CRC flag, minimum and
    /// maximum compatibility index (each a uint32), the device family NOC (16 bytes ASCII, NUL
    /// padded) and 16 reserved bytes. It fills the first slot of the file block table.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class FirmwareHeader
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _fileIdentifier = new byte[8];

        public uint MajorVersion;

        public uint MinorVersion;

        public uint FileBlockCount;

        public uint Crc;

        public uint MinimumCompatibilityIndex;

        public uint MaximumCompatibilityIndex;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _noc = new byte[16];

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _reserved = new byte[16];

        public string FileIdentifier => Encoding.ASCII.GetString(_fileIdentifier).Trim('\0');

        public string NOC => Encoding.ASCII.GetString(_noc).Trim('\0');

        public string Version => FormattableString.Invariant($"{MajorVersion}.{MinorVersion}");

        public static FirmwareHeader GetHeader(byte[] buffer)
        {
            using (var reader = new BinaryReader(new MemoryStream(buffer)))
            {
                var header = new FirmwareHeader();
                header._fileIdentifier = reader.ReadBytes(8);
                header.MajorVersion = reader.ReadUInt32();
                header.MinorVersion = reader.ReadUInt32();
                header.FileBlockCount = reader.ReadUInt32();
                header.Crc = reader.ReadUInt32();
                header.MinimumCompatibilityIndex = reader.ReadUInt32();
                header.MaximumCompatibilityIndex = reader.ReadUInt32();
                header._noc = reader.ReadBytes(16);
                header._reserved = reader.ReadBytes(16);
                return header;
            }
        }
    }

    /// <summary>
    /// One 64-byte entry of the file block table that follows the package head: block name (32
    /// bytes ASCII, NUL padded), offset and length of the block in the package, CRC of the block
    /// and 20 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class FirmwareFileHeader
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _name = new byte[32];

        public uint Offset;

        public uint Length;

        public uint Crc;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        private byte[] _reserved = new byte[20];

        public string Name
        {
            get => Encoding.ASCII.GetString(_name).Trim('\0');
            set
            {
                _name = new byte[32];
                Encoding.ASCII.GetBytes(value ?? string.Empty, 0, Math.Min(32, (value ?? string.Empty).Length), _name, 0);
            }
        }

        public static FirmwareFileHeader GetFirmwareFileHeader(byte[] buffer)
        {
            using (var reader = new BinaryReader(new MemoryStream(buffer)))
            {
                var header = new FirmwareFileHeader();
                header._name = reader.ReadBytes(32);
                header.Offset = reader.ReadUInt32();
                header.Length = reader.ReadUInt32();
                header.Crc = reader.ReadUInt32();
                header._reserved = reader.ReadBytes(20);
                return header;
            }
        }
    }
}
