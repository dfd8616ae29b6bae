/// <summary>
/// Representation of C++ structure tSDRSovIdRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovIdRet_1    
    /// </summary>
    public class SDRSovIdRet_1 : ISdrElem {


            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 id;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result precedes the id. The id carries its own nested offset count.
            aWriter.WriteEnum(result);
            // The id must be set before writing. It is dereferenced with no null check.
            id.Write(aWriter);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The result is read first, then a fresh id.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			// A new id is created for each read, so no earlier offsets remain.
			id = new SDRSovId_1();
			id.Read(aReader);
            }
            
    }
}
