using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvEvValuesClass {
            /// <summary>
            /// Limit shared by the event value list and the event result list.
            /// </summary>
            public const Int32 cSDRMaxSvEvValues = 1000;

    }
}
