/// <summary>
/// Representation of C++ structure tSDRSovMainIdRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovMainIdRet_1    
    /// </summary>
    public class SDRSovMainIdRet_1 : ISdrElem {


            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSovMainId_1
            /// </summary>
            public SDRSovMainId_1 mainId;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result precedes the fixed-size main id.
            aWriter.WriteEnum(result);
            // mainId must be non-null. It is written with no check.
            mainId.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read first, then a fresh main id.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			// A new instance is created on every read.
			mainId = new SDRSovMainId_1();
			mainId.Read(aReader);
            }
            
    }
}
