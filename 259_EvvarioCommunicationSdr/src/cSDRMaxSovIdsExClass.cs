using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSovIdsExClass {
            /// <summary>
            /// Limit on the number of entries in SDRSovIdsExRet_1.
            /// </summary>
            public const Int32 cSDRMaxSovIdsEx = 10;

    }
}
