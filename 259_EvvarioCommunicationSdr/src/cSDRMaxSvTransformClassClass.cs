namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvTransformClass IDL definition 
    /// </summary>
    public class cSDRMaxSvTransformClassClass {

        /// <summary>
        /// Length limit for transformClass.
        /// </summary>
        public const int cSDRMaxSvTransformClass = 32;
    } // cSDRMaxSvTransformClassClass

}
