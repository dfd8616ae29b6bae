using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvResultsClass {
            /// <summary>
            /// Limit on the number of result codes in one SDRSvResults list.
            /// </summary>
            public const Int32 cSDRMaxSvResults = 1000;

    }
}
