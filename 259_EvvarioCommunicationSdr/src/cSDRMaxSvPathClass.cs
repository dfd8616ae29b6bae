using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 



    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxSvPathClass {
            /// <summary>
            /// Maximum length passed to the string reader and writer for paths. SDRSvString256Ret
            /// also uses it.
            /// </summary>
            public const Int32 cSDRMaxSvPath = 256;

    }

}
