/// <summary>
/// Representation of C++ structure tSDRIecOversizeValueRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRIecOversizeValueRet_1    
    /// </summary>
    public class SDRIecOversizeValueRet_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRIecOversizeValue_1
            /// </summary>
            public SDRIecOversizeValue_1 value;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result precedes the oversize value.
            aWriter.WriteEnum(result);
            // value must be non-null. It is written with no check.
            value.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read first, then a fresh value.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			// A new instance is created on every read.
			value = new SDRIecOversizeValue_1();
			value.Read(aReader);
            }
            
    }

}
