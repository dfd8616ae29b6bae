/*
 * Seventeen doubles are laid out back to back for marshaling, 136 bytes with no padding, and their
 * order must match what the unmanaged side reads.
 */
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Umrichter
    {
        public double R;
        public double Tti;
        public double Ttv;
        public double Ttx;
        public double Kv_Lauf_min;
        public double Kv_Lauf_max;
        public double n_Kv;
        public double Tnv_Lauf_min;
        public double Tnv_Lauf_max;
        public double n_Tnv;
        public double KStrom;
        public double KDreh;
        public double KLage;
        public double KSIDreh;
        public double KSILage;
        public double KSkalDreh;
        /// <summary>
        /// This last field ends at byte 136, so adding a field changes the size the native side
        /// receives.
        /// </summary>
        public double KSkalLage;
    }
}
