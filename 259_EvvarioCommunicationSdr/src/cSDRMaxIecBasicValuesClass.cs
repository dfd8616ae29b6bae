using System;
namespace Evvario.Communication.Sdr {
    /// <summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1703:ResourceStringsShouldBeSpelledCorrectly",
      MessageId = "cSDR")] 


    /// Representation of PUBLIC constant  in C++
    /// </summary>
    public class cSDRMaxIecBasicValuesClass {
            /// <summary>
            /// Limit on the number of basic values returned in one SDRIecBasicValuesRet_1.
            /// </summary>
            public const Int32 cSDRMaxIecBasicValues = 78;

    }

}
