using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Firmware.Base.Packets
{
    /// <summary>
    /// Flash configuration block 0 of a device ("ZALLEVIA CONFIG 0"), read from the device's
    /// memory and laid over this sequential layout (little endian): block signature (4 ASCII),
    /// firmware version major/minor/build (3 x uint16) and revision (uint16), MAC address (6 bytes),
    /// 2 reserved bytes, host name (32 ASCII, NUL padded).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class ZalleviaConfig0
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private byte[] blockSignature = new byte[4];

        public ushort VersionMajor;

        public ushort VersionMinor;

        public ushort VersionBuild;

        public ushort VersionRevision;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private byte[] macAddress = new byte[6];

        private ushort reserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] hostName = new byte[32];

        public string BlockSignature => Encoding.ASCII.GetString(blockSignature).TrimEnd('\0');

        /// <summary>"major.minor.build.revision", e.g. "1.4.2.7".</summary>
        public string FirmwareVersion => string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", VersionMajor, VersionMinor, VersionBuild, VersionRevision);

        /// <summary>"00-0E-F0-12-34-56".</summary>
        public string MACAddress => BitConverter.ToString(macAddress);

        public string HostName => Encoding.ASCII.GetString(hostName).TrimEnd('\0');
    }

    /// <summary>
    /// Flash configuration block 1 ("ZALLEVIA CONFIG 1"): block signature ("FCB1", 4 ASCII),
    /// hardware type id (uint32), hardware revision (uint32), application type (int32), 16
    /// reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class ZalleviaConfig1
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private byte[] blockSignature = new byte[4];

        public uint HardwareTypeId;

        public uint HardwareRevision;

        public int ApplicationType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] reserved = new byte[16];

        public string BlockSignature => Encoding.ASCII.GetString(blockSignature).TrimEnd('\0');
    }
}
