using System.Runtime.InteropServices;

namespace Zallevia.Firmware.CECC
{
    /// <summary>
    /// Hardware versions block of a CECC controller (flash block "Version"): revision of the CPU
    /// board and of the I/O board (2 x uint16, little endian). Declared in Zallevia.Firmware.CECC
    /// (not .Packets) because its callers also import System, whose Version would clash there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Version
    {
        public ushort CPU_PCB;

        public ushort IO_PCB;
    }
}
