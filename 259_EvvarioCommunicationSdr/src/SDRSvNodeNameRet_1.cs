/// <summary>
/// Representation of C++ structure tSDRSvNodeNameRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeNameRet_1    
    /// </summary>
    public class SDRSvNodeNameRet_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRString(32)
            /// </summary>
            public string name;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result code goes first, then the name bounded by the 32 name limit.
            aWriter.WriteEnum(result);
            // The name limit is 32. Passing a longer limit here would break agreement with Read.
            aWriter.WriteString(name, cSDRMaxSvNameClass.cSDRMaxSvName);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read before the name, matching Write.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
            // Reads with the same 32 limit as Write.
            name = aReader.ReadString(cSDRMaxSvNameClass.cSDRMaxSvName);
            }
            
    }
}
