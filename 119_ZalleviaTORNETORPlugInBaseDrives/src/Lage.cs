using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Lage
    {
        /// <summary>
        /// Two doubles in native order; swapping them swaps the values the native code sees.
        /// </summary>
        public double Kx;
        public double KxMx;
    }
}
