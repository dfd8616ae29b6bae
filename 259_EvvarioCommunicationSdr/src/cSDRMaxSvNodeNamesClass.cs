using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvNodeNamesClass {
            /// <summary>
            /// Limit on the number of entries in the name lists and name result lists.
            /// </summary>
            public const Int32 cSDRMaxSvNodeNames = 30;

    }
}
