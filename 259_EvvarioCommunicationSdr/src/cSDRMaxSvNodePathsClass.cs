using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvNodePathsClass {
            /// <summary>
            /// Limit on the number of paths in the path lists and path result lists.
            /// </summary>
            public const Int32 cSDRMaxSvNodePaths = 3;

    }
}
