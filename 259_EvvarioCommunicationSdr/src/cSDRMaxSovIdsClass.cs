using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSovIdsClass {
            /// <summary>
            /// Limit on the number of ids carried in one SDRSovIds_1 list.
            /// </summary>
            public const Int32 cSDRMaxSovIds = 15;

    }
}
