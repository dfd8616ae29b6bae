/// <summary>
/// Representation of C++ structure tSDRSvNodePathRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodePathRet_1    
    /// </summary>
    public class SDRSvNodePathRet_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRString(256)
            /// </summary>
            public string path;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result goes first, then the path bounded by the 256 path limit.
            aWriter.WriteEnum(result);
            // This uses the path limit of 256. Read must pass the same value.
            aWriter.WriteString(path, cSDRMaxSvPathClass.cSDRMaxSvPath);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // Read order mirrors Write.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
            // Same 256 bound as Write.
            path = aReader.ReadString(cSDRMaxSvPathClass.cSDRMaxSvPath);
            }
            
    }
}
