/// <summary>
/// Representation of C++ structure tSDRIecBasicValueRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRIecBasicValueRet_1    
    /// </summary>
    public class SDRIecBasicValueRet_1 : ISdrElem {


            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRIecBasicValue_1
            /// </summary>
            public SDRIecBasicValue_1 value;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result precedes the value. The value's own layout is defined by
            // SDRIecBasicValue_1.
            aWriter.WriteEnum(result);
            // value must be non-null. It is written with no check.
            value.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read first, then a freshly created value.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			// A new instance is created on every read.
			value = new SDRIecBasicValue_1();
			value.Read(aReader);
            }
            
    }
}
