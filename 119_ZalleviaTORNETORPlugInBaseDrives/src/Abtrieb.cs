using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    /// <summary>
    /// To be submitted to unmanaged dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Abtrieb
    {
        /// <summary>
        /// Field order and types must match the native structure byte for byte; adding, removing or
        /// reordering fields shifts every later value.
        /// </summary>
        public double ban;

        public double bab;

        public double Jan;

        public double Jab;

        public double bzr;

        public double czr;
    };
}
