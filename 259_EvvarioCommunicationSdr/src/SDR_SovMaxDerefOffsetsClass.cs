using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class SDR_SovMaxDerefOffsetsClass {
            /// <summary>
            /// Upper bound on the number of dereference offsets in an SDRSovId_1. Both the write
            /// check and the read check use it, so changing it alters what either side accepts.
            /// </summary>
            public const Int32 SDR_SovMaxDerefOffsets = 9;
    }
}
