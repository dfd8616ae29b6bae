using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{

    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Omega
    {
        /// <summary>
        /// Five doubles read by position in the native structure; keep this order and count
        /// unchanged.
        /// </summary>
        public double rand;
        public double randr;
        public double Ares;
        public double lagerand;
        public double lageampr;
    }
}
