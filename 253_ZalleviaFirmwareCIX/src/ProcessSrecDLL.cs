/*
 * Declares two native ProcessSrec.dll entry points: one taking a start and stop value, one
 * processing a byte buffer into two caller-supplied output buffers.
 */
using System.Runtime.InteropServices;

namespace Zallevia.Firmware.CIX
{
    public class ProcessSrecDLL
    {
        [DllImport("ProcessSrec.dll", EntryPoint = "initSREC")]
        public static extern void initSREC(uint start, uint stop);
        [DllImport("ProcessSrec.dll", EntryPoint = "processSREC")]
        public static extern uint processSREC([In] [MarshalAs(UnmanagedType.LPArray)] byte[] data, uint length, [In, Out] [MarshalAs(UnmanagedType.LPArray)] byte[] unpData, [In, Out] [MarshalAs(UnmanagedType.LPArray)] byte[] length2);
    }
}
