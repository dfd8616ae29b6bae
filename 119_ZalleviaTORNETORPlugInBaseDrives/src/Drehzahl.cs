using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Drehzahl
    {
        /// <summary>
        /// Sequential layout: keep these six doubles in this order so each lands at the offset the
        /// native library reads.
        /// </summary>
        public double Kv;
        public double Tnv;
        public double Tfilt;
        public double KvMx;
        public double TnvMx;
        public double TMess;
    }
}
