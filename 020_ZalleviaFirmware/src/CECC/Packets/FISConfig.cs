using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Firmware.CECC.Packets
{
    /// <summary>
    /// Configuration block of a CECC controller (flash block "FISConfig"), laid over this sequential
    /// layout (little endian): block signature (4 ASCII), application type (int32), firmware version
    /// major/minor/build/revision (4 x uint16).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class FISConfig
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private byte[] blockSignature = new byte[4];

        public int ApplicationType;

        public ushort VersionMajor;

        public ushort VersionMinor;

        public ushort VersionBuild;

        public ushort VersionRevision;

        public string BlockSignature => Encoding.ASCII.GetString(blockSignature).TrimEnd('\0');

        /// <summary>"major.minor.build.revision", e.g. "2.0.1.3".</summary>
        public string FirmwareVersion => string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", VersionMajor, VersionMinor, VersionBuild, VersionRevision);
    }
}
