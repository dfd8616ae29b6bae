using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Strom
    {
        /// <summary>
        /// Four doubles marshalled in this exact order; renaming is harmless, but reordering is
        /// not.
        /// </summary>
        public double Ki;
        public double Tni;
        public double KiMx;
        public double TniMx;
    }
}
