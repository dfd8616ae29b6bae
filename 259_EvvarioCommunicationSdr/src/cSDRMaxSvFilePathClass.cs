namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvFilePath IDL definition 
    /// </summary>
    public class cSDRMaxSvFilePathClass {

        /// <summary>
        /// Shared path limit used for fileName in both SDRSvFormat_1 and SDRSvUnit_1.
        /// </summary>
        public const int cSDRMaxSvFilePath = 256;
    } // cSDRMaxSvFilePathClass

}
