/// <summary>
/// Representation of C++ structure tSDRSvEvValue_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvEvValue_1    
    /// </summary>
    public class SDRSvEvValue_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 id;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRIecValue
            /// </summary>
            public SDRIecValue value;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The id goes first, then the value. Both must be non-null.
			id.Write(aWriter);
            // The value layout is defined by SDRIecValue.
            value.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// A fresh id is parsed before the value.
			id = new SDRSovId_1();
			id.Read(aReader);
			// A new value instance is created on every read.
			value = new SDRIecValue();
			value.Read(aReader);
            }
            
    }
}
