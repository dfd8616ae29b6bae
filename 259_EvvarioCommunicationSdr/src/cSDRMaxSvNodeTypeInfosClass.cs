using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvNodeTypeInfosClass {
            /// <summary>
            /// Limit on the number of entries in both type-info lists.
            /// </summary>
            public const Int32 cSDRMaxSvNodeTypeInfos = 100;

    }
}
