/// <summary>
/// Representation of C++ structure tSDRSvString256Ret    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvString256Ret    
    /// </summary>
    public class SDRSvString256Ret : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRString(256)
            /// </summary>
            public string name;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result code precedes the string. Read expects the same order.
            aWriter.WriteEnum(result);
            // The name is bounded by the path limit of 256, not the name limit, which matches the
            // 256 in the type name.
            aWriter.WriteString(name, cSDRMaxSvPathClass.cSDRMaxSvPath);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // Read order mirrors Write: the result code first, then the string.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
            // The same 256 limit as Write must be used, or the two sides disagree about what is
            // valid.
            name = aReader.ReadString(cSDRMaxSvPathClass.cSDRMaxSvPath);
            }
            
    }
}
