using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Motor
    {
        /// <summary>
        /// The trailing int follows five doubles; its position and 32-bit size must match the
        /// native structure.
        /// </summary>
        public double J;
        public double R;
        public double L;
        public double kemk;
        public double kt;
        public int Typ;
    }
}
