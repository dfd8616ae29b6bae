/// <summary>
/// Representation of C++ structure tSDRSovIdExRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovIdExRet_1    
    /// </summary>
    public class SDRSovIdExRet_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSovIdEx_1
            /// </summary>
            public SDRSovIdEx_1 data;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result precedes the extended id data.
            aWriter.WriteEnum(result);
            // data must be non-null. It is written with no check.
            data.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read first, then fresh extended data.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			// A new instance is created on every read.
			data = new SDRSovIdEx_1();
			data.Read(aReader);
            }
            
    }
}
