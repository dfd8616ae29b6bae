using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSovMainIdsRetClass {
            /// <summary>
            /// Limit on the number of entries in SDRSovMainIdsRet_1. It is 53, not the 56 used by
            /// SDRSovMainIds_1.
            /// </summary>
            public const Int32 cSDRMaxSovMainIdsRet = 53;

    }
}
