using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSovIdsRetClass {
            /// <summary>
            /// Defined with the value 15. SDRSovIdsRet_1 below bounds its list with cSDRMaxSovIds,
            /// also 15, not with this constant.
            /// </summary>
            public const Int32 cSDRMaxSovIdsRet = 15;

    }
}
