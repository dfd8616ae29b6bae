using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvNameClass {
            /// <summary>
            /// Maximum length passed to the string reader and writer for node names.
            /// </summary>
            public const Int32 cSDRMaxSvName = 32;

    }
}
