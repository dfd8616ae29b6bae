/*
 * Declaration order and field types fix the byte offsets the unmanaged side reads, so moving,
 * adding or retyping a field shifts every later one.
 */
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// Mapping of C++ structure Achse defining an axes of a mechanic.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Achse
    {
        public int MEC_TYP;
        public int ZYL_DURCH;
        /// <summary>
        /// The two ints fill offsets 0 to 7, so this first double starts at offset 8 with no
        /// padding.
        /// </summary>
        public double NULL_LAENG;
        public double LAENG_L13;
        public double LAENG_L14;
        public double LAENG_L06;
        public double HUB_RES_AD;
        public double HUB_RES_LD;
        public double WIRK_DURCH;
        public double TRAEG_HUB;
        public double TRAEG_MOMA;
        public double TRAEG_MOMB;
        public double TRAEG_SP;
        public double SPINDEL_ST;
        public double C_STEIF;
        public double XSI_ZR;
        public double MASSE_KOLB;
        public double MASSE_STAN;
        public double REIB_Z1;
        public double REIB_Z2;
        public double ERMB_I;
        public double F_DAUER;
        public double M_MAX_K;
        public double ACHS_PPV;
        public double VORSCHUBKONSTANTE;
        /// <summary>
        /// Marshaled by default as a 4-byte BOOL at offset 192, after the 23 doubles, with padding
        /// bringing the total to 200 bytes.
        /// </summary>
        public bool LINEAR;

    };
}
