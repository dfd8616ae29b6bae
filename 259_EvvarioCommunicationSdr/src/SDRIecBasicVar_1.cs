/// <summary>
/// Representation of C++ structure tSDRIecBasicVar_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRIecBasicVar_1    
    /// </summary>
    public class SDRIecBasicVar_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 id;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRIecBasicValue_1
            /// </summary>
            public SDRIecBasicValue_1 value;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The id goes first, then the value. Read depends on this order.
			id.Write(aWriter);
            // Both fields must be non-null.
            value.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// The id is fully parsed, including its offsets, before the value starts.
			id = new SDRSovId_1();
			id.Read(aReader);
			// A fresh value is created for each read.
			value = new SDRIecBasicValue_1();
			value.Read(aReader);
            }
            
    }

}
