/*
 * Field order and types set the unmanaged layout, including alignment gaps, so fields must stay in
 * the order the native side expects.
 */
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Applikation
    {
        public double JMotor;
        public double JGetriebe;
        public double IGetriebe;
        public double Masse;
        public double JLast;
        public double Hub;
        public double C_Kupp;
        public double J_Kupp;
        public int    Mottyp;
        public int    ext_fuerung;
        public int    angetrieben;
        /// <summary>
        /// The three ints fill offsets 64 to 75, and default 8-byte alignment adds 4 padding bytes,
        /// so this double starts at offset 80.
        /// </summary>
        public double lksk1;
        public double lksk2;
        public int    MEC_ANZAHL;
        /// <summary>
        /// This double starts at offset 104, after MEC_ANZAHL at 96 and 4 padding bytes.
        /// </summary>
        public double CGetriebe;
        public double ksk_C;
        public double ksk_C_STAN;
        public double ksk_KUPP_TRAEG;
        public double ksk_KUPP_TRAEG_STAN;
    };
}
