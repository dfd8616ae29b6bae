using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxIecBasicVarsClass {
            /// <summary>
            /// Limit on the number of variables in one SDRSetBasicNodeValues_1.
            /// </summary>
            public const Int32 cSDRMaxIecBasicVars = 13;

    }


}
