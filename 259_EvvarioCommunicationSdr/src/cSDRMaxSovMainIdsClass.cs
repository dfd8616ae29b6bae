using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSovMainIdsClass {
            /// <summary>
            /// Limit on the number of main ids in one SDRSovMainIds_1 list.
            /// </summary>
            public const Int32 cSDRMaxSovMainIds = 56;

    }
}
