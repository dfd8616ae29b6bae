namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of cSDRMaxSvFormatName IDL definition 
    /// </summary>
    public class cSDRMaxSvFormatNameClass {

        /// <summary>
        /// Length limit handed to WriteString and ReadString for formatName.
        /// </summary>
        public const int cSDRMaxSvFormatName = 32;
    } // cSDRMaxSvFormatNameClass

}
