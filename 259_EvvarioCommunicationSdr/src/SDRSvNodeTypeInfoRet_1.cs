/// <summary>
/// Representation of C++ structure tSDRSvNodeTypeInfoRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeTypeInfoRet_1    
    /// </summary>
    public class SDRSvNodeTypeInfoRet_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSvNodeTypeInfo_1
            /// </summary>
            public SDRSvNodeTypeInfo_1 data;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result precedes the type info.
            aWriter.WriteEnum(result);
            // data must be non-null. It is written with no check.
            data.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read first, then fresh type info.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			// A new instance is created on every read.
			data = new SDRSvNodeTypeInfo_1();
			data.Read(aReader);
            }
            
    }
}
